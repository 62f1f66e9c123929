/*
 * Adds helpers on any gateway that build a fixed device address or wrap a pin code or device into
 * login objects; none of them reads the gateway instance.
 */
using be.cyladex.g3.proto.endpoints;
using Cyladex.Doip.Connection.Core;
using Cyladex.Doip.Connection.Core.Login;

namespace Cyladex.Doip.Connection.Extensions {
    public static class IApiGatewayEx {
        public static DeviceAddress GetSystemRegimeGroup<T>(this IApiGatewayT<T> gateway) where T : ILoginInfo {
            // Always central unit 1, component type 32 and load 1, whatever gateway is passed.
            var proto = new DeviceAddress { CentralUnitNumber = 1, ComponentType = 32, Load = 1 };
            return proto;
        }

        public static LoginByPin CreateLoginByPin<T>(this IApiGatewayT<T> gateway, string pincode) where T : ILoginInfo {
            return new LoginByPin(pincode);
        }

        public static LoginByDevice
            CreateLoginByDevice<T>(this IApiGatewayT<T> gateway, DeviceInfo device) where T : ILoginInfo
        {
            return new LoginByDevice(device);
        }
    }
}
