// Stand-in for the paid Aspose.Email: counts the messages in a Unicode PST's node B-tree.
using System;
using System.IO;

namespace Aspose.Email.Mapi { }

namespace Aspose.Email.Storage.Pst
{
    public class PersonalStorage
    {
        public MessageStore Store;

        public static PersonalStorage FromFile(string path)
        {
            return new PersonalStorage { Store = new MessageStore { data = File.ReadAllBytes(path) } };
        }
    }

    public class MessageStore
    {
        internal byte[] data;

        /// <summary>
        /// Parses only the Unicode PST B-tree layout; Aspose.Email also reads ANSI PST files.
        /// </summary>
        public int GetTotalItemsCount()
        {
            return Count(BitConverter.ToInt32(data, 224));
        }

        int Count(int page)
        {
            int count = 0;
            for (int i = 0; i < data[page + 488]; i++)
            {
                int entry = page + i * data[page + 490];
                if (data[page + 491] > 0) count += Count(BitConverter.ToInt32(data, entry + 16));
                else if ((data[entry] & 31) == 4) count++;
            }
            return count;
        }
    }
}
