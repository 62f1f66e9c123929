namespace be.cyladex.communication.Extensions
{
    using System.Threading.Tasks;
    using Renci.SshNet;

    public static class SshClientEx
    {
        /// <summary>
        /// Runs the command on the central unit without blocking the caller and returns its
        /// standard output.
        /// </summary>
        public static async Task<string> ExecuteAsync(this SshClient client, string commandText)
        {
            using (var command = client.CreateCommand(commandText))
            {
                return await Task.Factory.FromAsync(command.BeginExecute, command.EndExecute, null).ConfigureAwait(false);
            }
        }
    }
}
