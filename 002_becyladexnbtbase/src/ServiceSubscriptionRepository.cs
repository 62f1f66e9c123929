/*
 * Caches the cloud service's subscription details in memory, keyed by service name, so callers can
 * list them or look one up without another remote call. Load must run before the list or the
 * indexer return anything; it refills the cache and then raises PropertyChanged once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System;
using be.cyladex.cloud.Interfaces;
using be.cyladex.cloud;
using be.cyladex.cloud.Models;

namespace be.cyladex.nbtbase
{
    public class ServiceSubscriptionRepository : IServiceSubscriptionRepository, INotifyPropertyChanged
    {
        public ServiceSubscriptionRepository(ICloudServices cloudService)
        {
            
            CloudService = cloudService;
        }

        /// <summary>
        /// The cache is cleared before the remote call, so if the fetch throws the cache stays
        /// empty rather than keeping old entries. Because of ConfigureAwait(false), the
        /// notification may be raised on a thread-pool thread instead of the caller's context.
        /// </summary>
        public async Task Load()
        {
            _serviceSubscriptionDictionary.Clear();

            foreach(var sub in await CloudService.GetServiceSubscriptionsAsync().ConfigureAwait(false))
            {
                // Keyed by ServiceName, so if two subscriptions share a name, the later one in the
                // result replaces the earlier.
                _serviceSubscriptionDictionary[sub.ServiceName] = sub;
            }

            OnPropertyChanged("ServiceSubscriptionDictionary");
        }

        public List<ServiceSubscriptionDetailInfo> GetServiceSubscriptions()
        {
            return _serviceSubscriptionDictionary.Values.ToList();
        }

        private readonly IDictionary<string, ServiceSubscriptionDetailInfo> _serviceSubscriptionDictionary = new Dictionary<string, ServiceSubscriptionDetailInfo>();
        /// <summary>
        /// Gives null for an unknown name instead of throwing, so callers must check the result.
        /// </summary>
        public ServiceSubscriptionDetailInfo this[string serviceSubscriptionName] {
            get {
                if (_serviceSubscriptionDictionary.ContainsKey(serviceSubscriptionName))
                {
                    return _serviceSubscriptionDictionary[serviceSubscriptionName];
                }
                return null;
            }
        }  

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            var handler = this.PropertyChanged;

            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private ICloudServiceSubscriptionDataSourceClient CloudServiceSubscriptionDataSourceClient { get; set; }

        private ICredentialManager CredentialManager { get; set; }

        private ICloudServices CloudService { get; set; }
    }
}
