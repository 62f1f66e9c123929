/*
 * Checks the generated protobuf endpoint classes. For each message descriptor in the listed files,
 * a fresh instance of its CLR type must report that same descriptor. A few messages must also come
 * through wire serialization, Any packing and oneof replacement unchanged. Every test builds its
 * messages in memory and needs no unit.
 */
using System;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Google.Protobuf.WellKnownTypes;
using Xunit;

namespace Program.Tests
{
    public class ProtoEndpointsTests
    {
        [Fact]
        public void EveryMessageOfEveryDescriptorIsItsOwnClrType()
        {
            // The files are listed by hand, so a descriptor file left off this array is not
            // checked; the logging one lives in its own namespace.
            var files = new[] {
                SharedMessagesReflection.Descriptor, ConnectionServiceReflection.Descriptor, StateUpdateServiceReflection.Descriptor,
                InterfaceServiceReflection.Descriptor, ClockServiceReflection.Descriptor, ConstantLightControlServiceReflection.Descriptor,
                AudioServiceReflection.Descriptor, ErrorServiceReflection.Descriptor, ClimateControlServiceReflection.Descriptor,
                ProjectServiceReflection.Descriptor, ConfigurationFileServiceReflection.Descriptor,
                be.cyladex.g3.proto.endpoints.logging.LoggingServiceReflection.Descriptor };
            // Only top-level MessageTypes are walked, so nested messages are not visited.
            // Assert.Same needs reference identity, so a CLR type bound to any other descriptor
            // object fails.
            foreach (FileDescriptor file in files)
                foreach (MessageDescriptor message in file.MessageTypes)
                    Assert.Same(message, ((IMessage) Activator.CreateInstance(message.ClrType)).Descriptor);
        }

        [Fact]
        public void SetVolumeRequestKeepsAddressAndVolumeOverTheWire()
        {
            var request = new SetVolumeRequest { DeviceAddress = new DeviceAddress { CentralUnitNumber = 1, ComponentType = 4, Load = 12 }, Volume = 35 };
            // Round trip through the wire bytes: protobuf message equality compares field by
            // field, so the nested DeviceAddress must come back equal too.
            var read = SetVolumeRequest.Parser.ParseFrom(request.ToByteArray());
            Assert.Equal(request, read);
            Assert.Equal(12, read.DeviceAddress.Load);
        }

        [Fact]
        public void StateUpdateComesBackFromAnyOnlyAsItsOwnType()
        {
            // Any records the packed message's type URL, so Is matches only the descriptor it was
            // packed with, and Unpack gives back that type.
            var any = Any.Pack(new DimmerIdleResponse { Address = new DeviceAddress { Load = 3 }, Level = 80 });
            Assert.True(any.Is(DimmerIdleResponse.Descriptor));
            Assert.False(any.Is(RelayResponse.Descriptor));
            Assert.Equal(80, any.Unpack<DimmerIdleResponse>().Level);
        }

        [Fact]
        public void SettingAnotherOneofMemberReplacesTheFirst()
        {
            var command = new FromDoipCommandRequest { ShowMessage = new ShowMessageCommand { Content = "hi", NumberOfBeeps = 2 } };
            // ShowMessage and SetDisplay are members of one oneof, so this assignment clears
            // ShowMessage and only SetDisplay is serialized.
            command.SetDisplay = new SetDisplayCommand { State = State.On };
            var read = FromDoipCommandRequest.Parser.ParseFrom(command.ToByteArray());
            Assert.Equal(FromDoipCommandRequest.MessageOneofCase.SetDisplay, read.MessageCase);
            Assert.Null(read.ShowMessage);
            Assert.Equal(State.On, read.SetDisplay.State);
        }
    }
}
