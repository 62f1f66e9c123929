/*
 * Checks an SshTunnelInfo before use in two ways. Validate throws InvalidTunnelInfoException
 * naming the first missing piece and otherwise returns the same object so calls can be chained,
 * while IsValide only answers true or false.
 */
namespace be.cyladex.communication.Extensions
{
    using be.cyladex.communication.Exceptions;

    public static class SshTunnelInfoEx
    {
        /// <summary>
        /// Validate tunnel info
        /// </summary>
        /// <exception cref="InvalidTunnelInfoException"></exception>
        public static SshTunnelInfo Validate(this SshTunnelInfo tunnelInfo)
        {
            if (tunnelInfo == null)
            {
                throw new InvalidTunnelInfoException("Invalid tunnel info. Info was null", tunnelInfo);
            }

            // The checks run in order and stop at the first failure, so an info missing both
            // server name and user reports only the server name. string.IsNullOrEmpty treats null
            // and "" alike, so a whitespace-only value passes.
            if (string.IsNullOrEmpty(tunnelInfo.SshRelayServerName))
            {
                throw new InvalidTunnelInfoException(
                    "Invalid tunnel info. server name was empty. The central unit did not post any new tunnel info to the cloud",
                    tunnelInfo);
            }

            if (string.IsNullOrEmpty(tunnelInfo.ProsoftUser))
            {
                throw new InvalidTunnelInfoException(
                    "Invalid tunnel info. prosoft user name was empty. The central unit did not post any new tunnel info to the cloud",
                    tunnelInfo);
            }

            if (string.IsNullOrEmpty(tunnelInfo.ProsoftUserPassword))
            {
                throw new InvalidTunnelInfoException(
                    "Invalid tunnel info. prosoft password was empty. The central unit did not post any new tunnel info to the cloud",
                    tunnelInfo);
            }

            return tunnelInfo;
        }

        /// <summary>
        /// This is looser than Validate: it looks only at null and the relay server name. An info
        /// with an empty user or password returns true here yet throws in Validate.
        /// </summary>
        public static bool IsValide(this SshTunnelInfo tunnelInfo)
        {
            if (tunnelInfo == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(tunnelInfo.SshRelayServerName))
            {
                return false;
            }

            return true;
        }
    }
}
