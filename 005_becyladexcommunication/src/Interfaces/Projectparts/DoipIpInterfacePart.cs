/*
 * Carries one interface as a project part: its file name, hash code string, configuration and
 * metadata bytes, plus any extra name-and-byte files. Unlike the binary part, it reports true for
 * GenerateMd5CheckSum.
 */
using System;
using System.Collections.Generic;

namespace be.cyladex.communication.Interfaces.Projectparts
{
    public class DoipIpInterfacePart : IProjectPart
    {
        public DoipProjectPartType DoipProjectPartType { get; set; }
        /// <summary>
        /// Filename of the file
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// hashCode of the iface
        /// </summary>
        public string InterfaceHashCode { get; set; }
        
        public byte[] Configuration { get; set; }
        
        public byte[] Metadata { get; set; }

        public string MetaDataFileName { get; set; }
        
        public List<Tuple<string, byte[]>> AdditionalFiles { get; set; }

        public bool GenerateMd5CheckSum => true;
    }
}
