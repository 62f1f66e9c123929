/*
 * Saves the current project by calling the full overload with a handler-less Progress, so progress
 * reports are dropped, and with CancellationToken.None, so the save cannot be cancelled.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.NbtSerializers;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtbase.Extensions
{
    public static class IWorkspaceContextEx
    {
        public static Task<Tuple<SerializedResult, FileInfo>> SaveCurrentProjectToFile(this IWorkspaceContext context, string filename)
        {
            return context.SaveCurrentProjectToFile(filename, new Progress<ProgressInfo>(), CancellationToken.None);
        }
    }
}
