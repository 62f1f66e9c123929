/*
 * Hands out one ResourceManager per resource path, creating it on the first request and reusing it
 * afterwards.
 */
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase
{
    public class TranslationResourceService : ITranslationResourceService
    {
        public ResourceManager GetResourceManager(string resourcePath)
        {
            if (_resourceDictionary.ContainsKey(resourcePath))
            {
                return _resourceDictionary[resourcePath];
            }
            // Resources are looked up in the assembly that contains ProsoftNames, whatever the
            // path names.
            var resMgr = new ResourceManager(resourcePath, typeof(ProsoftNames).Assembly);
            _resourceDictionary[resourcePath] = resMgr;
            return resMgr;
        }

      private IDictionary<string, ResourceManager> _resourceDictionary = new Dictionary<string, ResourceManager>();
    }
}
