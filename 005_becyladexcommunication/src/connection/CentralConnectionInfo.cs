/*
 * Describes how to reach a central unit: address, port, id, environment and optional credentials.
 * The properties have only getters, so every value is fixed once through one of the two
 * constructors.
 */
namespace be.cyladex.communication.connection
{
    public class CentralConnectionInfo
    {
        public int ProsoftId { get; }
        public string ConnectionIp { get;}
        public int PortNumber { get;}
        public string User { get;}
        public string Password { get;}
        public EnvironmentType EnvironmentType { get; }

        /// <summary>
        /// Leaves User and Password null, so code reading them from an instance built this way must
        /// handle null.
        /// </summary>
        public CentralConnectionInfo(string connectionIp, int portNumber, int prosoftId, EnvironmentType environment)
        {
            this.ConnectionIp = connectionIp;
            this.PortNumber = portNumber;
            this.EnvironmentType = environment;
            this.ProsoftId = prosoftId;
        }
        public CentralConnectionInfo (string connectionIp, int portNumber,string usr, string password, int prosoftId, EnvironmentType environment)
        {
            this.ConnectionIp = connectionIp;
            this.PortNumber = portNumber;
            this.User = usr;
            this.Password = password;
            this.EnvironmentType = environment;
            this.ProsoftId = prosoftId;
        }
    }
}
