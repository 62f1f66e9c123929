/*
 * Keeps a server-side set of device-address subscriptions over gRPC and turns a server-streaming
 * Listen call into an observable of unpacked protobuf messages. Every call first builds
 * authorization metadata from the token supplier, then asks the supplier for a client. On success,
 * most calls store the server's returned address list in currentSubscribedDeviceAddresses. A
 * PermissionDenied RpcException becomes an AuthorizationException built from the trailers, and any
 * other RpcException is rewrapped. When the listen stream ends, the observable waits on the
 * toError subject, which the constructor's status subscription errors on RUNNING, and then reopens
 * the stream with the last stored addresses.
 */
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reactive.Threading.Tasks;
using System.Threading;
using System.Threading.Tasks;
using Cyladex.Doip.Connection.Core.Exceptions;
using Cyladex.Doip.Connection.Extensions;

namespace Cyladex.Doip.Connection.Core.Services.Grpc
{
    internal sealed class UpdateStateClientService : ServiceBase, IState
    {
        /// <summary>
        /// Shared instance with two roles: it is the request body for ClearSubscriptions, and
        /// Unwrap returns it for unknown types. ListenAsync drops those by reference comparison, so
        /// Unwrap must return this exact instance.
        /// </summary>
        private static readonly Empty EMPTY = new Empty();
        private readonly Func<StateUpdateService.StateUpdateServiceClient> _stateUpdateServiceSupplier;
        private readonly IObservable<ApiGatewayStatus> _currentStatus;
        /// <summary>
        /// This subject never emits values. It only exists to be errored, which releases
        /// GetNextStream's wait so it can reconnect. GetNextStream replaces it with a fresh subject
        /// on each reconnection.
        /// </summary>
        private Subject<IMessage> toError = new Subject<IMessage>();
        /// <summary>
        /// Holds the last known subscription set, reused when the stream is reopened. Null means
        /// the listen request carries no List at all. An empty array sends an explicit empty list.
        /// </summary>
        private DeviceAddress[] currentSubscribedDeviceAddresses = null;

        public UpdateStateClientService(Func<StateUpdateService.StateUpdateServiceClient> stateUpdateServiceSupplier,
            Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier,
            IObservable<ApiGatewayStatus> currentStatus,
            Func<RetryPolicy> retryPolicy) : base(tokenSupplier, retryPolicy)
        {
            _stateUpdateServiceSupplier = stateUpdateServiceSupplier;
            _currentStatus = currentStatus;
            // The lambda reads the toError field each time a status arrives. Each RUNNING status
            // therefore errors whichever subject GetNextStream installed most recently, not the
            // one that existed at construction.
            _currentStatus.Where(x => x == ApiGatewayStatus.RUNNING).Subscribe(x => toError.OnError(new Exception()));
        }

        public async Task AddSubscriptions(params DeviceAddress[] deviceAddresses)
        {
            // An empty array returns without calling the server. A null array fails here on the
            // Length read.
            if (deviceAddresses.Length == 0)
                return;

            // The metadata is built outside the try block, so a failure from the token supplier
            // propagates as thrown, not as an AuthorizationException.
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            AddSubscriptionsRequest request = new AddSubscriptionsRequest();
            request.DeviceAddresses.AddRange(deviceAddresses);
            try
            {
                CurrentDeviceAddressesStateUpdateResponse response = await _stateUpdateServiceSupplier().AddSubscriptionsAsync(request, metaData).ConfigureAwait(false);
                // The server's answer replaces the stored list; it is not merged with it. For
                // example, if A is stored and B is added, the stored list becomes whatever the
                // server returns, normally A and B.
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException e)
            {
                // bool.Parse accepts only "true" or "false" in any letter case. If the isguest
                // trailer holds anything else, this line throws that parse exception in place of
                // the AuthorizationException. The same handling appears in every method below.
                if (e.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"));
                else
                    throw new Exception(e.Message, e);
            }
        }

        public async Task AddSubscription(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The single-address variant sends the DeviceAddress itself as the request
                // message.
                CurrentDeviceAddressesStateUpdateResponse response = await _stateUpdateServiceSupplier().AddSubscriptionAsync(deviceAddress, metaData).ConfigureAwait(false);
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException e)
            {
                if (e.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"));
                else
                    throw new Exception(e.Message, e);
            }
        }

        public async Task ClearSubscriptions()
        {
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // The response carries nothing that is used. The stored list is reset only after
                // the call succeeds.
                await _stateUpdateServiceSupplier().ClearSubscriptionsAsync(EMPTY, metaData).ConfigureAwait(false);
                // This sets an empty array, not null. A later reconnection therefore sends an
                // explicit empty list and does not omit the List field.
                currentSubscribedDeviceAddresses = new DeviceAddress[] { };
            }
            catch (RpcException e)
            {
                if (e.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"));
                else
                    throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Each call opens a new stream and registers its own status handler. A null argument
        /// leaves List unset and does not change the stored addresses.
        /// </summary>
        public async Task<IObservable<IMessage>> ListenAsync(params DeviceAddress[] deviceAddresses)
        {
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);

            Subscriptions subscriptions = new Subscriptions();
            if (deviceAddresses != null)
            {
                subscriptions.List = new AddressList();
                subscriptions.List.Addresses.AddRange(deviceAddresses);
                // The caller's array reference is stored as-is, with no server round-trip. Any
                // later successful subscription call overwrites it with the server's list.
                currentSubscribedDeviceAddresses = deviceAddresses;
            }
            
            // The streaming call starts here without awaiting. Its responses are read through the
            // observable returned below.
            AsyncServerStreamingCall<Any> stream = _stateUpdateServiceSupplier().Listen(subscriptions, metaData);
            // Only the first DISCONNECTED or STOPPED status after this call is handled. Disposing
            // the call cancels it, so the response observable terminates and the resume chain on
            // the returned observable takes over.
            _currentStatus.Where(x => x == ApiGatewayStatus.DISCONNECTED || x == ApiGatewayStatus.STOPPED).FirstAsync().Subscribe(x =>
            {
                try
                {
                    // Any exception from Dispose is swallowed so it cannot escape the status
                    // subscription's handler.
                    stream.Dispose();
                }
                catch (Exception)
                {
                    
                }
            });
            // Each Any is unwrapped, and unknown types are dropped. List messages are expanded
            // into their unwrapped entries, and unknown entries are dropped again.
            // OnErrorResumeNext moves on whether the stream errors or completes. Defer reads
            // currentSubscribedDeviceAddresses only at that moment. For example, after Listen(A)
            // and then AddSubscription(B), a dropped stream reopens with the server's list, such
            // as A and B.
            return stream.AsObservable().Select(x => Unwrap(x)).Where(x => x != EMPTY).SelectMany(x => Flatten(x)).Where(x => x != EMPTY).OnErrorResumeNext(Observable.Defer(() => GetNextStream(currentSubscribedDeviceAddresses)));
        }

        /// <summary>
        /// Installs a new subject and waits for it to be errored, which happens on the next RUNNING
        /// status. Typical order: DISCONNECTED disposes the stream, this method installs a new
        /// subject, RUNNING errors it, and ListenAsync reopens. That new observable has the same
        /// resume tail, so reconnection repeats. An exception from the deferred ListenAsync, such
        /// as a token failure, is not resumed and reaches the subscriber.
        /// </summary>
        private IObservable<IMessage> GetNextStream(params DeviceAddress[] deviceAddresses)
        {
            toError = new Subject<IMessage>();
            return toError.OnErrorResumeNext(Observable.Defer(async () => await ListenAsync(deviceAddresses)));
        }

        public async Task RemoveSubscription(DeviceAddress deviceAddress)
        {
            if (deviceAddress == null)
                throw new ArgumentNullException(nameof(deviceAddress));

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            try
            {
                // As with the additions, the server's returned list becomes the stored set.
                CurrentDeviceAddressesStateUpdateResponse response = await _stateUpdateServiceSupplier().RemoveSubscriptionAsync(deviceAddress, metaData).ConfigureAwait(false);
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException e)
            {
                if (e.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"));
                else
                    throw new Exception(e.Message, e);
            }
        }

        public async Task RemoveSubscriptions(params DeviceAddress[] deviceAddresses)
        {
            // An empty array is a no-op. A null array fails on the Length read.
            if (deviceAddresses.Length == 0)
                return;

            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            RemoveSubscriptionsRequest removeRequest = new RemoveSubscriptionsRequest();
            removeRequest.DeviceAddresses.AddRange(deviceAddresses);
            try
            {
                // This is the batch removal, a single RemoveSubscriptionsRequest for all
                // addresses. The stored set is taken from the server's answer.
                CurrentDeviceAddressesStateUpdateResponse response = await _stateUpdateServiceSupplier().RemoveSubscriptionsAsync(removeRequest, metaData).ConfigureAwait(false);
                currentSubscribedDeviceAddresses = response.Addresses.ToArray();
            }
            catch (RpcException e)
            {
                if (e.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"));
                else
                    throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Replaces the whole server-side set in one call. Passing null sends a Subscriptions
        /// message without a List.
        /// </summary>
        public async Task SetSubscriptions(params DeviceAddress[] deviceAddresses)
        {
            Metadata metaData = await MetaDataEx.CreateMetaData().AddAuthorization(_tokenSupplier).ConfigureAwait(false);
            Subscriptions subscriptions = new Subscriptions();
            if (deviceAddresses != null)
            {
                subscriptions.List = new AddressList();
                subscriptions.List.Addresses.AddRange(deviceAddresses);
            }

            try
            {
                CurrentDeviceAddressesStateUpdateResponse response = await _stateUpdateServiceSupplier().SetSubscriptionsAsync(subscriptions, metaData).ConfigureAwait(false);
                // When the argument is null, the stored set is cleared to null, not to the
                // server's response. Reconnections will then also omit the List, matching the
                // request just sent.
                if (deviceAddresses != null)
                    currentSubscribedDeviceAddresses = response.Addresses.ToArray();
                else
                    currentSubscribedDeviceAddresses = null;
            }
            catch (RpcException e)
            {
                if (e.Status.StatusCode == StatusCode.PermissionDenied)
                    throw new AuthorizationException(e.Status.Detail, bool.Parse(e.Trailers.GetValue("isguest")), e.Trailers.GetValue("username"));
                else
                    throw new Exception(e.Message, e);
            }
        }

        /// <summary>
        /// Expands only one level. Entries of StateUpdateList and InitialStateUpdateList are each
        /// unwrapped. A list nested inside a list is returned as a single unexpanded message.
        /// Unknown entries come back as EMPTY for the caller to filter. Any other message becomes a
        /// one-element sequence.
        /// </summary>
        private IEnumerable<IMessage> Flatten(IMessage message)
        {
            if (message is StateUpdateList stateUpdate)
            {
                return stateUpdate.StateUpdates.Select(x => Unwrap(x));
            }
            else if (message is InitialStateUpdateList initialStateUpdate)
            {
                return initialStateUpdate.StateUpdates.Select(x => Unwrap(x));
            }
            else
            {
                return new IMessage[] { message };
            }
        }

        /// <summary>
        /// Picks the target type by substring match on TypeUrl and takes the first match, so the
        /// order of the checks matters. InitialStateUpdateList is tested before StateUpdateList,
        /// which is contained in its name. TimedLocalMoodResponse is likewise tested before
        /// LocalMoodResponse. Unpack throws InvalidProtocolBufferException when the URL's full type
        /// name differs from the chosen type, and on the listen stream that exception ends the
        /// stream and triggers the resume path. If nothing matches, EMPTY is returned.
        /// </summary>
        private static IMessage Unwrap(Any any)
        {
            if (any.TypeUrl.Contains(nameof(InitialStateUpdateList)))
                return any.Unpack<InitialStateUpdateList>();
            else if (any.TypeUrl.Contains(nameof(StateUpdateList)))
                return any.Unpack<StateUpdateList>();
            else if (any.TypeUrl.Contains(nameof(RelayResponse)))
                return any.Unpack<RelayResponse>();
            else if (any.TypeUrl.Contains(nameof(ConstantLightControlResponse)))
                return any.Unpack<ConstantLightControlResponse>();
            else if (any.TypeUrl.Contains(nameof(DimmerIdleResponse)))
                return any.Unpack<DimmerIdleResponse>();
            else if (any.TypeUrl.Contains(nameof(DimmerRunningResponse)))
                return any.Unpack<DimmerRunningResponse>();
            else if (any.TypeUrl.Contains(nameof(MotorIdleResponse)))
                return any.Unpack<MotorIdleResponse>();
            else if (any.TypeUrl.Contains(nameof(MotorRunningResponse)))
                return any.Unpack<MotorRunningResponse>();
            else if (any.TypeUrl.Contains(nameof(MotorCalibrationResponse)))
                return any.Unpack<MotorCalibrationResponse>();
            else if (any.TypeUrl.Contains(nameof(ClimateResponse)))
                return any.Unpack<ClimateResponse>();
            else if (any.TypeUrl.Contains(nameof(DisplayResponse)))
                return any.Unpack<DisplayResponse>();
            else if (any.TypeUrl.Contains(nameof(AudioZoneResponse)))
                return any.Unpack<AudioZoneResponse>();
            else if (any.TypeUrl.Contains(nameof(AudioSourceResponse)))
                return any.Unpack<AudioSourceResponse>();
            else if (any.TypeUrl.Contains(nameof(MotionFunctionResponse)))
                return any.Unpack<MotionFunctionResponse>();
            else if (any.TypeUrl.Contains(nameof(FlagResponse)))
                return any.Unpack<FlagResponse>();
            else if (any.TypeUrl.Contains(nameof(DigitalInputResponse)))
                return any.Unpack<DigitalInputResponse>();
            else if (any.TypeUrl.Contains(nameof(TransparentFunctionResponse)))
                return any.Unpack<TransparentFunctionResponse>();
            else if (any.TypeUrl.Contains(nameof(TimedLocalMoodResponse)))
                return any.Unpack<TimedLocalMoodResponse>();
            else if (any.TypeUrl.Contains(nameof(TimedFunctionResponse)))
                return any.Unpack<TimedFunctionResponse>();
            else if (any.TypeUrl.Contains(nameof(LocalMoodResponse)))
                return any.Unpack<LocalMoodResponse>();
            else if (any.TypeUrl.Contains(nameof(TemperatureSensorResponse)))
                return any.Unpack<TemperatureSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(LightSensorResponse)))
                return any.Unpack<LightSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(TotalConsumptionSensorResponse)))
                return any.Unpack<TotalConsumptionSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(AverageQuarterlySensorResponse)))
                return any.Unpack<AverageQuarterlySensorResponse>();
            else if (any.TypeUrl.Contains(nameof(MonthlyPeakSensorResponse)))
                return any.Unpack<MonthlyPeakSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(RealTimeConsumptionSensorResponse)))
                return any.Unpack<RealTimeConsumptionSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(AnalogSensorResponse)))
                return any.Unpack<AnalogSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(RegimeResponse)))
                return any.Unpack<RegimeResponse>();
            else if (any.TypeUrl.Contains(nameof(RegimeGroupResponse)))
                return any.Unpack<RegimeGroupResponse>();
            else if (any.TypeUrl.Contains(nameof(ClockTableResponse)))
                return any.Unpack<ClockTableResponse>();
            else if (any.TypeUrl.Contains(nameof(IfThenElseResponse)))
                return any.Unpack<IfThenElseResponse>();
            else if (any.TypeUrl.Contains(nameof(ProcessResponse)))
                return any.Unpack<ProcessResponse>();
            else if (any.TypeUrl.Contains(nameof(AstroClockResponse)))
                return any.Unpack<AstroClockResponse>();
            else if (any.TypeUrl.Contains(nameof(ConditionResponse)))
                return any.Unpack<ConditionResponse>();
            else if (any.TypeUrl.Contains(nameof(TunableWhiteIdleResponse)))
                return any.Unpack<TunableWhiteIdleResponse>();
            else if (any.TypeUrl.Contains(nameof(TunableWhiteRunningResponse)))
                return any.Unpack<TunableWhiteRunningResponse>();
            else if (any.TypeUrl.Contains(nameof(RgbIdleResponse)))
                return any.Unpack<RgbIdleResponse>();
            else if (any.TypeUrl.Contains(nameof(RgbRunningResponse)))
                return any.Unpack<RgbRunningResponse>();
            else if (any.TypeUrl.Contains(nameof(HumanCentricLightResponse)))
                return any.Unpack<HumanCentricLightResponse>();
            else if (any.TypeUrl.Contains(nameof(GeneralMoodResponse)))
                return any.Unpack<GeneralMoodResponse>();
            else if (any.TypeUrl.Contains(nameof(HumiditySensorResponse)))
                return any.Unpack<HumiditySensorResponse>();
            else if (any.TypeUrl.Contains(nameof(PresetControlResponse)))
                return any.Unpack<PresetControlResponse>();
            else if (any.TypeUrl.Contains(nameof(AlarmResponse)))
                return any.Unpack<AlarmResponse>();
            else if (any.TypeUrl.Contains(nameof(MessageResponse)))
                return any.Unpack<MessageResponse>();
            else if (any.TypeUrl.Contains(nameof(EmailResponse)))
                return any.Unpack<EmailResponse>();
            else if (any.TypeUrl.Contains(nameof(BuzzerResponse)))
                return any.Unpack<BuzzerResponse>();
            else if (any.TypeUrl.Contains(nameof(FanExhaustResponse)))
                return any.Unpack<FanExhaustResponse>();
            else if (any.TypeUrl.Contains(nameof(FanCeilingResponse)))
                return any.Unpack<FanCeilingResponse>();
            else if (any.TypeUrl.Contains(nameof(StepResponse)))
                return any.Unpack<StepResponse>();
            else if (any.TypeUrl.Contains(nameof(CalculationResponse)))
                return any.Unpack<CalculationResponse>();
            else if (any.TypeUrl.Contains(nameof(VocSensorResponse)))
                return any.Unpack<VocSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(Co2SensorResponse)))
                return any.Unpack<Co2SensorResponse>();
            else if (any.TypeUrl.Contains(nameof(FineDustSensorResponse)))
                return any.Unpack<FineDustSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(AtmosphericPressureSensorResponse)))
                return any.Unpack<AtmosphericPressureSensorResponse>();
            else if (any.TypeUrl.Contains(nameof(CPConnectorResponse)))
                return any.Unpack<CPConnectorResponse>();
            else if (any.TypeUrl.Contains(nameof(InterfaceSearchResponse)))
                return any.Unpack<InterfaceSearchResponse>();
            else if (any.TypeUrl.Contains(nameof(SolarPanelResponse)))
                return any.Unpack<SolarPanelResponse>();
            else if (any.TypeUrl.Contains(nameof(SmartBatteryResponse)))
                return any.Unpack<SmartBatteryResponse>();
            else if (any.TypeUrl.Contains(nameof(VentilationResponse)))
                return any.Unpack<VentilationResponse>();
            else if (any.TypeUrl.Contains(nameof(VentilationControllerResponse)))
                return any.Unpack<VentilationControllerResponse>();
            else if (any.TypeUrl.Contains(nameof(AirQualitySensorResponse)))
                return any.Unpack<AirQualitySensorResponse>();
            else
                return EMPTY;
        }
    }
}
