/*
 * Keeps a client-side list of the device addresses a remote StateUpdateService should report on,
 * and turns the inbound AMQP stream into single protobuf state messages filtered by that list. The
 * add, remove and set calls publish a request through the base class's SendMessageAsync under a
 * fresh correlation id. Except for SetSubscriptions(null), they then wait up to five seconds for
 * the matching reply and replace the local list with the list that reply carries.
 * ClearSubscriptions sends without waiting and empties the list locally. ListenAsync binds the
 * queue and re-sends its listen request each time the gateway status turns RUNNING; the stream it
 * returns parses each message as an Any, unwraps it to a concrete type, expands list messages and
 * drops whatever the local list does not cover. The shared field currentSubscribedDeviceAddresses
 * is written by the subscription calls and read by Unwrap for every event, so later calls change
 * what an already open stream lets through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using be.cyladex.g3.proto.endpoints;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using RabbitMQ.Client;
using Cyladex.Doip.Connection.Core.Extensions;
using Cyladex.Doip.Connection.Utils;
using static System.Reactive.Linq.Observable;

namespace Cyladex.Doip.Connection.Core.Services.Amqp
{
  /// <summary>
  /// Implements IState on top of AmqpServiceBase, which receives outExchange and the command
  /// routing key and does the sending; this class itself only binds and unbinds the queue on
  /// inExchange with the event routing key and reads from the shared response stream.
  /// </summary>
  internal sealed class UpdateStateClientService : AmqpServiceBase, IState
  {
    /// <summary>
    /// Shared sentinel meaning "nothing to emit": Unwrap returns this exact instance for dropped or
    /// unknown messages, and the listen stream removes it with a reference comparison, so a newly
    /// created Empty would not be filtered out. The same instance is also the body of
    /// ClearSubscriptions and of the cancel message.
    /// </summary>
    private static readonly Empty EMPTY = new Empty();
    /// <summary>
    /// Gateway status feed; ListenAsync only reacts when it changes to RUNNING.
    /// </summary>
    private readonly IObservable<ApiGatewayStatus> _currentStatus;
    /// <summary>
    /// Inbound message stream shared by all calls; each request method filters it by its own
    /// correlation id, and ListenAsync filters it by routing key as well.
    /// </summary>
    private readonly IObservable<AmqpReceivedMessage> _responseStream;
    /// <summary>
    /// Receives each message whose body cannot be parsed as Any, paired with the exception, so the
    /// listen stream can skip the message instead of ending with an error.
    /// </summary>
    private readonly IObserver<Tuple<Exception, AmqpReceivedMessage>> _corruptedAmqpMessages;
    /// <summary>
    /// Binding key for event messages; ListenAsync also strips ".#" from it to get the substring
    /// that incoming routing keys are matched against.
    /// </summary>
    private readonly string _routingKeyDoipEventsProtocol;
    /// <summary>
    /// Used only by OnUnsubscribe, as the routing key of the message that cancels a listen for a
    /// given correlation id.
    /// </summary>
    private readonly string _cancelFromStreamRoutingKey;
    /// <summary>
    /// Exchange the queue is bound to for events, separate from the outgoing exchange handed to the
    /// base class.
    /// </summary>
    private readonly string _inExchange;
    /// <summary>
    /// Filter used by Unwrap. Null lets every addressed response through, while an empty array lets
    /// none through. This class always replaces the array as a whole and never edits it in place;
    /// most calls store the list returned by the service.
    /// </summary>
    private DeviceAddress[] currentSubscribedDeviceAddresses = null;
    private Subject<IMessage> toError = new Subject<IMessage>();

    /// <summary>
    /// Apart from the base constructor, this only stores its arguments; no binding or sending
    /// happens until ListenAsync or a subscription call runs.
    /// </summary>
    public UpdateStateClientService(string outExchange, string inExchange, string routingKeyDoipCommandProtocol,
      string routingKeyDoipEventProtocol, Func<IModel> connection,
      Func<CancellationToken, Task<Tuple<string, string>>> tokenSupplier, Func<string> queueNameSupplier,
      IObservable<ApiGatewayStatus> currentStatus, IObservable<AmqpReceivedMessage> responseStream,
      Func<RetryPolicy> retryPolicy, string cancelFromStreamRoutingKey,
      IObserver<Tuple<Exception, AmqpReceivedMessage>> corruptedAmqpMessages) :
      base(outExchange, routingKeyDoipCommandProtocol, connection, tokenSupplier, queueNameSupplier, retryPolicy)
    {
      _currentStatus = currentStatus;
      _responseStream = responseStream;
      _inExchange = inExchange;
      _cancelFromStreamRoutingKey = cancelFromStreamRoutingKey;
      _routingKeyDoipEventsProtocol = routingKeyDoipEventProtocol;
      _corruptedAmqpMessages = corruptedAmqpMessages;
    }

    /// <summary>
    /// Adds several addresses in one request, then adopts the complete list the service returns, so
    /// the local filter follows the service's view rather than a union computed here.
    /// </summary>
    public async Task AddSubscriptions(params DeviceAddress[] deviceAddresses)
    {
      // An empty array sends nothing and leaves the local list unchanged. A call with no arguments
      // ends here, because params then passes an empty array.
      if (deviceAddresses.Length == 0) return;

      // A fresh id per call means concurrent requests on the shared response stream each pick up
      // only their own reply.
      string correlation = Guid.NewGuid().ToString();
      // The wait is armed before sending: ToTask subscribes at once, so a reply that arrives right
      // after the send is not missed. If ThrowErrorMessageIfPresent throws on a reply's headers,
      // that exception fails the task. Replies whose result header is not "success" are skipped.
      // If no success reply arrives within five seconds of this line, Timeout fails the task with
      // a TimeoutException. FirstAsync ends the subscription after the first match.
      Task<CurrentDeviceAddressesStateUpdateResponse> addSubscriptionResult =  _responseStream.Where(x => x.CorrelationId == correlation)
        .Do(x => x.Headers.ThrowErrorMessageIfPresent())
        .Where(x => x.Headers.GetResult() == "success")
        .Select(x => CurrentDeviceAddressesStateUpdateResponse.Parser.ParseFrom(x.Body.ToArray())).Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();
      
      var request = new AddSubscriptionsRequest();
      request.DeviceAddresses.AddRange(deviceAddresses);
      
      // If the send throws, the method exits here and the reply wait is left behind; it ends by
      // itself when its five-second timeout elapses.
      await SendMessageAsync(request, "StateUpdateService", "AddSubscriptions", Empty, correlationId: correlation);

      // Rethrows the timeout, or whatever the header check threw, and in that case the local list
      // keeps its previous value.
      CurrentDeviceAddressesStateUpdateResponse response = await addSubscriptionResult;
      // The reply's list replaces the local one. For example, with a local list of {A}, calling
      // AddSubscriptions(B) and getting {A, B} back makes Unwrap accept responses for both A and
      // B.
      currentSubscribedDeviceAddresses = response.Addresses.ToArray();
    }

    /// <summary>
    /// Single-address form of AddSubscriptions: the address itself is the request body instead of
    /// an AddSubscriptionsRequest, and null is rejected before anything is sent.
    /// </summary>
    public async Task AddSubscription(DeviceAddress deviceAddress)
    {
      if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));

      string correlation = Guid.NewGuid().ToString();
      
      // Same reply wait as in AddSubscriptions, armed before the send for the same reason.
      Task<CurrentDeviceAddressesStateUpdateResponse> addSubscriptionResult = _responseStream.Where(x => x.CorrelationId == correlation)
        .Do(x => x.Headers.ThrowErrorMessageIfPresent())
        .Where(x => x.Headers.GetResult() == "success")
        .Select(x => CurrentDeviceAddressesStateUpdateResponse.Parser.ParseFrom(x.Body.ToArray())).Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();
      await SendMessageAsync(deviceAddress, "StateUpdateService", "AddSubscription", Empty, correlationId: correlation);
      
      CurrentDeviceAddressesStateUpdateResponse response = await addSubscriptionResult;
      // Adopts the service's complete list, exactly as AddSubscriptions does.
      currentSubscribedDeviceAddresses = response.Addresses.ToArray();
    }

    /// <summary>
    /// Uses no correlation id and does not wait for a reply, so the local list is emptied as soon
    /// as the send completes, whatever the service answers.
    /// </summary>
    public async Task ClearSubscriptions()
    {
      await SendMessageAsync(EMPTY, "StateUpdateService", "ClearSubscriptions", Empty);
      // An empty array, not null: Unwrap then drops every addressed response, while null would let
      // all of them through.
      currentSubscribedDeviceAddresses = new DeviceAddress[]{};
    }

    /// <summary>
    /// Sets up event delivery and returns a stream of single state messages. The method is async
    /// without any await, so it runs to the end synchronously, and an exception from the first
    /// QueueBind comes back as a failed task. The returned stream is lazy, but the reconnection
    /// handler below is subscribed immediately, whether or not the caller ever subscribes.
    /// </summary>
    public async Task<IObservable<IMessage>> ListenAsync(params DeviceAddress[] deviceAddresses)
    {
      // Binds right away so events are queued from this point on; the handler below binds again
      // every time the status returns to RUNNING.
      IModelExensions.QueueBind(_connection(), _queueNameSupplier(), _inExchange, _routingKeyDoipEventsProtocol,
        null);
      // One id covers the whole listen: it tags every listen request, lets the replies to those
      // requests into the stream and is the id sent on cancel.
      var correlation = Guid.NewGuid().ToString();

      var subscriptions = new Subscriptions();
      // A null array leaves Subscriptions.List unset and keeps the local filter unchanged. A call
      // with no arguments passes an empty array, which sets an empty List and an empty filter, so
      // addressed responses are dropped until addresses are added.
      if (deviceAddresses != null)
      {
        subscriptions.List = new AddressList();
        subscriptions.List.Addresses.AddRange(deviceAddresses);
        // Stored locally at once without waiting for the service to confirm, and this stores the
        // caller's own array rather than a copy.
        currentSubscribedDeviceAddresses = deviceAddresses;
      }

      // The pipeline keeps messages that answer this listen, or whose routing key contains the
      // event key with ".#" removed (a key "a.b.#" gives "a.b"). It then parses each body to Any;
      // a failed parse yields a ByteString, which OfType<Any> discards. Next it unwraps each Any
      // to a concrete message or EMPTY, expands list messages with Flatten, and drops every EMPTY
      // left by unknown types or by the address filter.
      var stream = _responseStream.Where(x => x.CorrelationId == correlation || x.RoutingKey.Contains(_routingKeyDoipEventsProtocol.Replace(".#","")))
        .Select(x => Parse(x))
        .Where(x => x != EMPTY)
        .OfType<Any>()
        .Select(x => Unwrap(x))
        .Where(x => x != EMPTY)
        .SelectMany(x => Flatten(x))
        .Select(x => x)
        .Where(x => x != EMPTY);

      // DistinctUntilChanged lets the first observed status through when it is RUNNING. After
      // that, it passes RUNNING again only after the status has taken some other value, and never
      // for repeated RUNNING values. This handler is the only place that sends the listen request.
      IDisposable reconnection = _currentStatus.DistinctUntilChanged().Where(x => x == ApiGatewayStatus.RUNNING)
        .Subscribe(async x =>
        {
          // The handler is an async lambda that nothing awaits, so every bind or send failure must
          // be caught here and is dropped; the next change to RUNNING tries again.
          try
          {
            // Binds again before the request goes out, so events that follow the listen request
            // can reach the queue.
            IModelExensions.QueueBind(_connection(), _queueNameSupplier(), _inExchange,
              _routingKeyDoipEventsProtocol,
              null);
            // Each resend reuses the Subscriptions object built above, so it repeats the addresses
            // given to ListenAsync, not the current local list.
            await SendMessageAsync(subscriptions, "StateUpdateService", "ListenAsync", Empty, correlationId: correlation);
          }
          catch (Exception)
          {
          }
        });

      // The callback handed over with the stream runs OnUnsubscribe for this listen's handler and
      // correlation id. ConfigureAwait(false) keeps its continuation off any captured context.
      return new WrapperObservable<IMessage>(stream, async () => await OnUnsubscribe(reconnection, correlation).ConfigureAwait(false));
    }

    /// <summary>
    /// Order: stop the reconnection handler first so it cannot rebind, then unbind so no more
    /// events are queued, then send an empty body on the cancel routing key with the listen's
    /// correlation id. Exceptions thrown while doing this synchronously are swallowed and yield a
    /// completed task. A failure inside the returned send task is not caught here.
    /// </summary>
    private Task OnUnsubscribe(IDisposable reconnection, string correlationId)
    {
      try
      {
        reconnection.Dispose();
        // If this throws, the handler has already been stopped but no cancel message goes out.
        IModelExensions.QueueUnbind(_connection(), _queueNameSupplier(), _inExchange, _routingKeyDoipEventsProtocol,
          null);
        return SendMessageAsync(EMPTY, "StateUpdateService", "ListenAsync", _cancelFromStreamRoutingKey,
          correlationId);
      }
      catch (Exception e)
      {
        return Task.CompletedTask;
      }
    }

    /// <summary>
    /// Decodes a body as Any and returns either that Any or a placeholder. Reporting bad bodies
    /// instead of throwing matters because an exception inside the stream's Select would end the
    /// stream for its subscriber.
    /// </summary>
    private object Parse(AmqpReceivedMessage e)
    {
      try
      {
        var any = Any.Parser.ParseFrom(e.Body);
        return any;
      }
      catch (Exception ex)
      {
        // Passes the failing message together with its exception to the observer supplied through
        // the constructor.
        _corruptedAmqpMessages.OnNext(new Tuple<Exception, AmqpReceivedMessage>(ex, e));
      }

      // The placeholder is a ByteString, not an Any, so OfType<Any> in ListenAsync removes it.
      return EMPTY.ToByteString();
    }

    /// <summary>
    /// Mirror of AddSubscription: sends the address as the body under RemoveSubscription and adopts
    /// the list the service returns, so the local filter shrinks only as far as the service
    /// reports.
    /// </summary>
    public async Task RemoveSubscription(DeviceAddress deviceAddress)
    {
      if (deviceAddress == null) throw new ArgumentNullException(nameof(deviceAddress));

      string correlation = Guid.NewGuid().ToString();
      
      // Same correlation-filtered, five-second reply wait as the add calls, set up before sending.
      Task<CurrentDeviceAddressesStateUpdateResponse> removeSubscriptionResult = _responseStream.Where(x => x.CorrelationId == correlation)
        .Do(x => x.Headers.ThrowErrorMessageIfPresent())
        .Where(x => x.Headers.GetResult() == "success")
        .Select(x => CurrentDeviceAddressesStateUpdateResponse.Parser.ParseFrom(x.Body.ToArray())).Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();
      await SendMessageAsync(deviceAddress, "StateUpdateService", "RemoveSubscription", Empty, correlationId: correlation);
      
      CurrentDeviceAddressesStateUpdateResponse response = await removeSubscriptionResult;
      currentSubscribedDeviceAddresses = response.Addresses.ToArray();
    }

    /// <summary>
    /// Batch removal with the same flow as AddSubscriptions: an empty array returns without
    /// sending, and otherwise the service's returned list replaces the local one.
    /// </summary>
    public async Task RemoveSubscriptions(params DeviceAddress[] deviceAddresses)
    {
      if (deviceAddresses.Length == 0) return;

      string correlation = Guid.NewGuid().ToString();
      Task<CurrentDeviceAddressesStateUpdateResponse> removeSubscriptionResult =  _responseStream.Where(x => x.CorrelationId == correlation)
        .Do(x => x.Headers.ThrowErrorMessageIfPresent())
        .Where(x => x.Headers.GetResult() == "success")
        .Select(x => CurrentDeviceAddressesStateUpdateResponse.Parser.ParseFrom(x.Body.ToArray())).Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();
      var request = new RemoveSubscriptionsRequest();
      request.DeviceAddresses.AddRange(deviceAddresses);
      
      await SendMessageAsync(request, "StateUpdateService", "RemoveSubscriptions", Empty, correlationId: correlation);

      CurrentDeviceAddressesStateUpdateResponse response = await removeSubscriptionResult;
      currentSubscribedDeviceAddresses = response.Addresses.ToArray();
    }

    /// <summary>
    /// Replaces the service's subscription set. With addresses, it waits for the reply and adopts
    /// its list. With null, it sends a Subscriptions without List, does not wait, and sets the
    /// local list to null so that Unwrap passes every addressed response. A call with no arguments
    /// is an empty array rather than null, so it sends an empty List and ends with whatever list
    /// the service returns.
    /// </summary>
    public async Task SetSubscriptions(params DeviceAddress[] deviceAddresses)
    {
      var subscriptions = new Subscriptions();
      if (deviceAddresses != null)
      {
        subscriptions.List = new AddressList();
        subscriptions.List.Addresses.AddRange(deviceAddresses);
      }

      string correlation = Guid.NewGuid().ToString();
      
      Task<CurrentDeviceAddressesStateUpdateResponse> setSubscriptionsResult =  _responseStream.Where(x => x.CorrelationId == correlation)
        .Do(x => x.Headers.ThrowErrorMessageIfPresent())
        .Where(x => x.Headers.GetResult() == "success")
        .Select(x => CurrentDeviceAddressesStateUpdateResponse.Parser.ParseFrom(x.Body.ToArray())).Timeout(TimeSpan.FromSeconds(5)).FirstAsync().ToTask();
      
      // Sent the same way whatever the argument; only the handling of the reply differs below.
      await SendMessageAsync(subscriptions, "StateUpdateService", "SetSubscriptions", Empty, correlationId: correlation);
      
      // For null, the reply wait built above is not awaited and its result is not used.
      if (deviceAddresses != null)
      {
        var response = await setSubscriptionsResult;
        currentSubscribedDeviceAddresses = response.Addresses.ToArray();
      }
      else
      {
        // Null here means no address filtering, unlike ClearSubscriptions, which sets an empty
        // array.
        currentSubscribedDeviceAddresses = null;
      }
      
    }

    /// <summary>
    /// Expands one unwrapped message into the messages to emit. Each item of a StateUpdateList or
    /// InitialStateUpdateList is unwrapped on its own, and any other message passes through as a
    /// single item. Only one level is expanded, so an item that is itself a list type is emitted as
    /// that list. Items can come back as EMPTY, and the stream drops those afterwards.
    /// </summary>
    private IEnumerable<IMessage> Flatten(IMessage message)
    {
      switch (message)
      {
        case StateUpdateList list:
          // Select is lazy, so Unwrap and its address check run when SelectMany enumerates the
          // items, against the local list as it stands at that moment.
          return list.StateUpdates.Select(x => Unwrap(x));
        case InitialStateUpdateList list:
          return list.StateUpdates.Select(x => Unwrap(x));
        default:
          return new[] {message};
      }
    }

    /// <summary>
    /// Maps an Any to its concrete message by testing TypeUrl with Contains, in order, so the first
    /// listed name found anywhere in the URL wins. Every addressed response type then passes the
    /// same test: it is kept when the local list is null, when the list holds an address equal to
    /// the response's, or when the list holds an address with Load 0 and the response's
    /// ComponentType. For example, with a local list of {ComponentType T, Load 0}, a response for T
    /// with Load 4 is kept, while one for any other type is dropped.
    /// </summary>
    private IMessage Unwrap(Any any)
    {
      // Must stay before the StateUpdateList test, because that name is contained in
      // InitialStateUpdateList. The two list types are returned without address filtering; their
      // items are filtered one by one in Flatten.
      if (any.TypeUrl.Contains("InitialStateUpdateList")) return any.Unpack<InitialStateUpdateList>();
      if (any.TypeUrl.Contains("StateUpdateList")) return any.Unpack<StateUpdateList>();
      // From here on, every branch repeats the same keep-or-drop test for a different response
      // type. A new addressed type needs its own branch, placed ahead of any branch whose name is
      // a substring of the new type's name.
      if (any.TypeUrl.Contains("RelayResponse"))
      {
        RelayResponse response = any.Unpack<RelayResponse>();
        // Equals on generated protobuf messages compares field values, so a matching address need
        // not be the same object. The second test treats a subscribed address with Load 0 as
        // covering every load of its ComponentType, and compares no other field of the address.
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("ConstantLightControlResponse"))
      {
        ConstantLightControlResponse response = any.Unpack<ConstantLightControlResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("DimmerIdleResponse"))
      {
        DimmerIdleResponse response = any.Unpack<DimmerIdleResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("DimmerRunningResponse"))
      {
        DimmerRunningResponse response = any.Unpack<DimmerRunningResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("MotorIdleResponse"))
      {
        MotorIdleResponse response = any.Unpack<MotorIdleResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("MotorRunningResponse"))
      {
        MotorRunningResponse response = any.Unpack<MotorRunningResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("MotorCalibrationResponse"))
      {
        MotorCalibrationResponse response = any.Unpack<MotorCalibrationResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("ClimateResponse"))
      {
        ClimateResponse response = any.Unpack<ClimateResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("RegimeResponse"))
      {
        RegimeResponse response = any.Unpack<RegimeResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("RegimeGroupResponse"))
      {
        RegimeGroupResponse response = any.Unpack<RegimeGroupResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("DisplayResponse"))
      {
        DisplayResponse response = any.Unpack<DisplayResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AudioZoneResponse"))
      {
        AudioZoneResponse response = any.Unpack<AudioZoneResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AudioSourceResponse"))
      {
        AudioSourceResponse response = any.Unpack<AudioSourceResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("MotionFunctionResponse"))
      {
        MotionFunctionResponse response = any.Unpack<MotionFunctionResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("FlagResponse"))
      {
        FlagResponse response = any.Unpack<FlagResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("DigitalInputResponse"))
      {
        DigitalInputResponse response = any.Unpack<DigitalInputResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("TransparentFunctionResponse"))
      {
        TransparentFunctionResponse response = any.Unpack<TransparentFunctionResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      // Tested before LocalMoodResponse, whose name is contained in this one; swapping the two
      // would send timed moods into the LocalMoodResponse branch.
      if (any.TypeUrl.Contains("TimedLocalMoodResponse"))
      {
        TimedLocalMoodResponse response = any.Unpack<TimedLocalMoodResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("TimedFunctionResponse"))
      {
        TimedFunctionResponse response = any.Unpack<TimedFunctionResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      // Reached only once TimedLocalMoodResponse has been ruled out above.
      if (any.TypeUrl.Contains("LocalMoodResponse"))
      {
        LocalMoodResponse response = any.Unpack<LocalMoodResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("TemperatureSensorResponse"))
      {
        TemperatureSensorResponse response = any.Unpack<TemperatureSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("LightSensorResponse"))
      {
        LightSensorResponse response = any.Unpack<LightSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("RealTimeConsumptionSensorResponse"))
      {
        RealTimeConsumptionSensorResponse response = any.Unpack<RealTimeConsumptionSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("TotalConsumptionSensorResponse"))
      {
        TotalConsumptionSensorResponse response = any.Unpack<TotalConsumptionSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AverageQuarterlySensorResponse"))
      {
        AverageQuarterlySensorResponse response = any.Unpack<AverageQuarterlySensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("MonthlyPeakSensorResponse"))
      {
        MonthlyPeakSensorResponse response = any.Unpack<MonthlyPeakSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AnalogSensorResponse"))
      {
        AnalogSensorResponse response = any.Unpack<AnalogSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("ClockTableResponse"))
      {
        ClockTableResponse response = any.Unpack<ClockTableResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("IfThenElseResponse"))
      {
        IfThenElseResponse response = any.Unpack<IfThenElseResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("ProcessResponse"))
      {
        ProcessResponse response = any.Unpack<ProcessResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AstroClockResponse"))
      {
        AstroClockResponse response = any.Unpack<AstroClockResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("ConditionResponse"))
      {
        ConditionResponse response = any.Unpack<ConditionResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("TunableWhiteIdleResponse"))
      {
        TunableWhiteIdleResponse response = any.Unpack<TunableWhiteIdleResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("TunableWhiteRunningResponse"))
      {
        TunableWhiteRunningResponse response = any.Unpack<TunableWhiteRunningResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("RgbIdleResponse"))
      {
        RgbIdleResponse response = any.Unpack<RgbIdleResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("RgbRunningResponse"))
      {
        RgbRunningResponse response = any.Unpack<RgbRunningResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("HumanCentricLightResponse"))
      {
        HumanCentricLightResponse response = any.Unpack<HumanCentricLightResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("GeneralMoodResponse"))
      {
        GeneralMoodResponse response = any.Unpack<GeneralMoodResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("HumiditySensorResponse"))
      {
        HumiditySensorResponse response = any.Unpack<HumiditySensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("PresetControlResponse"))
      {
        PresetControlResponse response = any.Unpack<PresetControlResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AlarmResponse"))
      {
        AlarmResponse response = any.Unpack<AlarmResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("MessageResponse"))
      {
        MessageResponse response = any.Unpack<MessageResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("EmailResponse"))
      {
        EmailResponse response = any.Unpack<EmailResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("BuzzerResponse"))
      {
        BuzzerResponse response = any.Unpack<BuzzerResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("FanExhaustResponse"))
      {
        FanExhaustResponse response = any.Unpack<FanExhaustResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("FanCeilingResponse"))
      {
        FanCeilingResponse response = any.Unpack<FanCeilingResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("StepResponse"))
      {
        StepResponse response = any.Unpack<StepResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("CalculationResponse"))
      {
        CalculationResponse response = any.Unpack<CalculationResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("VocSensorResponse"))
      {
        VocSensorResponse response = any.Unpack<VocSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("CPConnectorResponse"))
      {
        CPConnectorResponse response = any.Unpack<CPConnectorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("InterfaceSearchResponse"))
      {
        InterfaceSearchResponse response = any.Unpack<InterfaceSearchResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("SolarPanelResponse"))
      {
        SolarPanelResponse response = any.Unpack<SolarPanelResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("SmartBatteryResponse"))
      {
        SmartBatteryResponse response = any.Unpack<SmartBatteryResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("VentilationResponse"))
      {
        VentilationResponse response = any.Unpack<VentilationResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      // Not caught by the earlier VentilationResponse branch, since that name does not occur
      // inside VentilationControllerResponse.
      if (any.TypeUrl.Contains("VentilationControllerResponse"))
      {
        VentilationControllerResponse response = any.Unpack<VentilationControllerResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AirQualitySensorResponse"))
      {
        AirQualitySensorResponse response = any.Unpack<AirQualitySensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("Co2SensorResponse"))
      {
        Co2SensorResponse response = any.Unpack<Co2SensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("FineDustSensorResponse"))
      {
        FineDustSensorResponse response = any.Unpack<FineDustSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      if (any.TypeUrl.Contains("AtmosphericPressureSensorResponse"))
      {
        AtmosphericPressureSensorResponse response = any.Unpack<AtmosphericPressureSensorResponse>();
        return currentSubscribedDeviceAddresses == null || 
               currentSubscribedDeviceAddresses.Any(x => x.Equals(response.Address)) ||
               currentSubscribedDeviceAddresses.Any(x => x.Load == 0 && x.ComponentType == response.Address.ComponentType)
          ? response
          : EMPTY;
      }

      // Type URLs matching none of the names above produce EMPTY and are dropped by the listen
      // stream without being reported.
      return EMPTY;
    }
  }
}
