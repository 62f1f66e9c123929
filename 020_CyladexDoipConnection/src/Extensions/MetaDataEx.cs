/*
 * Builds gRPC call metadata. AddAuthorization awaits a token supplier that returns an id and a
 * token, optionally adds the id as jwtId, then adds a Bearer Authorization entry. AddEndpoint adds
 * a grpcEndpoint entry, either directly or after awaiting a pending metadata task, so it can be
 * chained after AddAuthorization. Each method adds to and returns the same Metadata instance.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Grpc.Core;
using Cyladex.Doip.Connection.Core.Exceptions;

namespace Cyladex.Doip.Connection.Extensions {
    internal static class MetaDataEx {
        public static Metadata CreateMetaData() {
            return new Metadata();
        }

        internal static async Task<Metadata> AddAuthorization(this Metadata metadata,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, CancellationToken cancel = default(CancellationToken),bool addTokenId = false) {
            Tuple<string,string> token;
            if (cancel == default(CancellationToken))
                token = await tokenSupplier(CancellationToken.None).ConfigureAwait(false);
            else
                token = await tokenSupplier(cancel).ConfigureAwait(false);

            // A null or empty token in Item2 throws InvalidTokenException before anything is
            // added, leaving the metadata unchanged. The id in Item1 is not checked.
            if (string.IsNullOrEmpty(token.Item2))
                throw new InvalidTokenException("No token could be obtained");
            if(addTokenId)
                metadata.Add("jwtId",token.Item1);
            metadata.Add("Authorization", "Bearer " + token.Item2);
            return metadata;
        }

        internal static async Task<Metadata> AddEndpoint(this Task<Metadata> metadata, string endpoint) {
            // Awaited without ConfigureAwait, unlike the token call, so the continuation resumes
            // on the captured context.
            var newMetadata = await metadata;
            newMetadata.Add("grpcEndpoint", endpoint);
            return newMetadata;
        }

        internal static Metadata AddEndpoint(this Metadata metadata, string endpoint) {
            metadata.Add("grpcEndpoint", endpoint);
            return metadata;
        }
    }
}
