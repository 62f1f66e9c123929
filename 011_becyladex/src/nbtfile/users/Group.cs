/*
 * A named group identified by a TTAdres, carrying a password hash from UserTable.GetHash, with NBT
 * and XML serialization. WriteToNbt writes a "g" record with the address, name and hash, then the
 * base class data. InitFromNbt reads back a ';'-separated line in which a non-empty fifth field
 * overrides the hash. GroupModel wraps a Group for the model base class and restores its saved
 * state on request.
 */
using System;
using System.Xml;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtfile.users
{
    public class Group : UserGroupBase, INbtWritable
    {
        private string mHash;

        /// <summary>
        /// A new named group starts with the hash of a built-in default password until SetPassWord
        /// replaces it.
        /// </summary>
        public Group(String name, TTAdres id)
        {
            Name = name;
            Address = id;
            mHash = UserTable.GetHash("12345");
        }

        /// <summary>
        /// Leaves the hash unset; InitFromNbt later replaces this address with one that keeps the
        /// same first two parts and uses the parsed id as the third.
        /// </summary>
        public Group()
        {
            base.Address = new TTAdres(0, 0xf9, 0);
        }

        internal void SetPassWord(String val)
        {
            mHash = UserTable.GetHash(val);
        }

        public String GetEncryptedPassWord()
        {
            return mHash;
        }

        public override object Clone()
        {
            Group cg = new Group();
            cg.Address = Address;
            cg.AccessRuleBehavior = AccessRuleBehavior;
            CopyStateTo(cg);
            // The hash is copied only when set, so cloning a group without one leaves the copy's
            // hash null as well.
            if(mHash != null)
                cg.mHash = mHash;

            return cg;
        }

        /// <summary>
        /// Identity is the address alone; name and hash are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Group && ((Group)obj).Address.Equals(Address));
        }

        public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
        {
            stwr.WriteData(new object[] { "g", Address, Name, mHash });
            base.WriteToNbt(stwr, table);
        }

        /// <summary>
        /// Index 1 is the id, index 2 the name, index 3 the hash, and a non-empty index 4 wins;
        /// "g;7;Staff;abc;def" gives address (0, 0xf9, 7), name "Staff" and hash "def".
        /// </summary>
        public override void InitFromNbt(String line, int version)
        {
            string[] parts = line.Split(';');
            int id = int.Parse(parts[1].Trim());
            Address = new TTAdres(0, 0xf9, (short)id);
            Name = parts[2].Trim();
            mHash = parts[3];
            if (parts.Length > 4 && !parts[4].Equals(""))
            {
                mHash = parts[4];
            }
        }

        internal void WriteToXml(XmlWriter writer)
        {
            writer.WriteStartElement("GROUP");
            // A null address writes an empty id attribute instead of failing.
            writer.WriteAttributeString("id", Address?.ToString() ?? "");
            writer.WriteAttributeString("name", Name);
            writer.WriteAttributeString("hash", mHash);
            writer.WriteEndElement();
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class GroupModel : UserGroupModelBase
    {
        public GroupModel()
            : this(new Group())
        { }

        public GroupModel(Group group) : base(group) { }

        internal Group GetGroup()
        {
            return (Group)mObject;
        }

        /// <summary>
        /// Copies the model's saved state onto the wrapped group, undoing edits made since the
        /// state was taken.
        /// </summary>
        public override void RestoreModelState()
        {
            ((Group)ModelState).CopyStateTo(GetGroup());
        }

        public override string ToString()
        {
            return mObject.Name;
        }

        public override TTAdres GetGroupId()
        {
            return GetId();
        }
    }
}
