/*
 * Collects connection settings for an AMQP gateway through chained setters, each storing one value
 * and returning the same builder, then passes them all to an AmqpApiGateway in Build. The port
 * defaults to 5672, and unless the secure flag was set explicitly, Build derives it from the port.
 * Neither the setters nor Build check any value, so unset fields reach the gateway as null or
 * zero.
 */
namespace Cyladex.Doip.Connection.Builders {
    using Core;
    using Core.Login;

    /// <summary>
    /// The DoIP Api gateway builder is responsible for creating an instance of the API Gateway.
    /// </summary>
    public sealed class AmqpApiGatewayBuilder {
        private DeviceInfo _device;
        private string _amqpServer;
        /// <summary>
        /// Default port. Build treats it as non-secure unless SetIsSecurePort says otherwise.
        /// </summary>
        private int _port = 5672;
        /// <summary>
        /// Nullable so Build can tell a flag that was never set from an explicit false. Only null
        /// triggers derivation from the port.
        /// </summary>
        private bool? _isSecurePort;
        private bool _clientConnectionLoadBalancer;
        private string _virutalHostName;
        private long _installationId;
        private byte _centralUnitNumber;
        private RetryPolicy _retryPolicy;

        public AmqpApiGatewayBuilder() { }

        public AmqpApiGatewayBuilder SetDeviceInfo(DeviceInfo device) {
            _device = device;
            return this;
        }

        public AmqpApiGatewayBuilder SetAmqpServer(string amqpServer) {
            _amqpServer = amqpServer;
            return this;
        }

        public AmqpApiGatewayBuilder SetPort(int port) {
            _port = port;
            return this;
        }

        public AmqpApiGatewayBuilder SetIsSecurePort(bool isSecurePort) {
            _isSecurePort = isSecurePort;
            return this;
        }

        public AmqpApiGatewayBuilder SetClientConnectionLoadBalancer(bool clientConnectionLoadBalancer) {
            _clientConnectionLoadBalancer = clientConnectionLoadBalancer;
            return this;
        }

        public AmqpApiGatewayBuilder SetRetryPolicy(RetryPolicy retryPolicy) {
            _retryPolicy = retryPolicy;
            return this;
        }

        public AmqpApiGatewayBuilder setVirtualHost(string virtualHost) {
            _virutalHostName = virtualHost;
            return this;
        }

        public AmqpApiGatewayBuilder setIntallationId(long installationId) {
            _installationId = installationId;
            return this;
        }

        public AmqpApiGatewayBuilder setCentralUnit(byte centralUnit) {
            _centralUnitNumber = centralUnit;
            return this;
        }

        public IApiGatewayT<DeviceInfo> Build() {
            // Example: SetPort(5671) without SetIsSecurePort gives true, while the default 5672
            // gives false. An explicit value wins whatever the port is. The derived value is
            // stored in the field, so a later SetPort followed by a second Build keeps the first
            // result.
            if(!_isSecurePort.HasValue)
                _isSecurePort =  _port==5671?true:false;

            return new AmqpApiGateway(_device, _amqpServer, _port, _isSecurePort.Value, _virutalHostName, _installationId, _centralUnitNumber, _retryPolicy, _clientConnectionLoadBalancer);
        }
    }
}
