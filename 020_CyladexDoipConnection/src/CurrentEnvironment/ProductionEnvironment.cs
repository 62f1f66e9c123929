/*
 * Supplies IEnvironment with the current user name, operating system description and machine name,
 * read from System.Environment on each access.
 */
namespace Cyladex.Doip.Connection.CurrentEnvironment {
    using System;

    public class ProductionEnvironment : IEnvironment {
        public string UserName {
            get { return Environment.UserName; }
        }

        public string OsName => Environment.OSVersion.ToString();
        public string MachineName => Environment.MachineName;
    }
}
