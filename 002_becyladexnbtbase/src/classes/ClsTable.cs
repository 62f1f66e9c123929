/*
 * Generic holder pairing a 65535-byte array and its used length with a typed list and its own
 * length counter.
 */
using System.Collections.Generic;

namespace be.cyladex.nbtbase.classes
{

    public class ClsTable<T>
    {
   
        public int ZendLen;
        public int CompleteLen;
        public byte[] Zend;
        public List<T> Complete;

        public ClsTable()
        {
            ZendLen = 0;
            CompleteLen = 0;
            Zend = new byte[65535];
            Complete = new List<T>();
        }
        
    }

}
