/*
 * Feeds live state from a gateway connection into the main form. It awaits one state stream,
 * shares it, and splits it by message type into many pipelines. The interface search pipeline
 * refreshes the search buttons, and each pipeline in the diagnostics region finds one matching
 * device in dTabel and applies the message to it on the form's UI thread. All pipelines live in
 * the stateSubscriptions field, which is replaced on every call so that only the latest connection
 * drives the form. The order is fixed: dispose the old set, create a new one, then subscribe.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Google.Protobuf;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.forms.diagnostics.Components;
using be.cyladex.nbtbase.diagnostics.Views;

namespace be.cyladex.nbtbase.forms
{
    public partial class FormMain
    {
        /// <summary>
        /// Replaces the form's state subscriptions with a set bound to the given connection. The
        /// caller should await it, because the stream is only available once ListenAsync completes.
        /// If ListenAsync throws, the exception reaches the caller after the old subscriptions are
        /// already disposed, and stateSubscriptions is left as an empty new set. The field must be
        /// non-null on entry, because Dispose is called on it directly.
        /// </summary>
        private async Task SetSubscriptions(Cyladex.Doip.Connection.IApiGateway connection)
        {
            // Disposing first stops every pipeline bound to an earlier connection before new ones
            // subscribe. Without this step, two connections could both push updates into the same
            // dTabel devices and buttons. It also releases the earlier shared stream, because its
            // reference count falls to zero.
            stateSubscriptions.Dispose();

            // A CompositeDisposable that has been disposed disposes anything added to it later
            // straight away. Each new pipeline would then end at once, so a fresh instance is
            // needed before any Add.
            stateSubscriptions = new CompositeDisposable();
            // Publish().RefCount() lets every pipeline below share one subscription to the state
            // stream, instead of each pipeline subscribing to the source on its own. The first
            // Subscribe connects the shared subscription. When every subscription held in
            // stateSubscriptions has been disposed, the count drops to zero and the shared
            // subscription is released as well. Because the stream is shared, an error from the
            // source reaches every pipeline at once. Each pipeline then ends through its error
            // handler, and no further updates arrive until SetSubscriptions is called again.
            var states = (await connection.State.ListenAsync()).Publish().RefCount();

            // This pipeline has no dTabel.IsDisposed check, so search results still reach the
            // buttons when the diagnostic table is gone. ObserveOn(this) posts each item to the
            // form's UI thread, so the handler may touch controls.
            stateSubscriptions.Add(states
                .OfType<InterfaceSearchResponse>()
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // The whole InterfaceSearchResponse is handed over, and
                    // SetInterfaceSearchButtons decides from it how the buttons look.
                    SetInterfaceSearchButtons(x);
                }, x =>
                {

                }));


            #region DIAGNOSTIC TOOL

            // Pattern shared by every diagnostic pipeline below. Where drops each message while
            // dTabel is disposed, before any type test or lookup. OfType keeps one runtime type.
            // Select pairs the message with its device, and a second Where drops messages with no
            // device. ObserveOn then moves the pair to the UI thread. The lookup in Select runs on
            // the thread that delivers the stream, not on the UI thread, because it comes before
            // ObserveOn.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<RelayResponse>()
                .Select(x =>
                {
                    // The anonymous pair carries both the device and the response past ObserveOn.
                    // The device is the first TTRelayDiagDevice with mFnc 1 whose CentralUnit
                    // equals the response's CentralUnitNumber and whose mNr equals its Load. For
                    // example, CentralUnitNumber 2 and Load 5 match a device at CentralUnit 2, mNr
                    // 5, and skip one at mNr 6. FirstOrDefault yields null when nothing matches,
                    // and the first hit when several do.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTRelayDiagDevice>().Where(y => y.Address.mFnc == 1).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // x.response keeps the static type of its pipeline (RelayResponse here), so
                    // the ApplyUpdate overload is chosen at compile time from that type.
                    // Exceptions raised in the Where or Select steps arrive at the error handler
                    // below, which logs them. They are not rethrown, but the pipeline still ends
                    // at the first one.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {
                    // The LogEntry carries the "Diagnostics" category, the form's class name, the
                    // exception message and its stack trace at LogLevel.Error. It runs on the UI
                    // thread when the failure came after ObserveOn, otherwise on the thread that
                    // raised it. The other pipelines keep running, because one pipeline's error
                    // does not end the shared source.
                    WorkspaceContext.ProsoftWorkspaceContext.Current.WriteLog(new be.cyladex.nbtbase.classes.LogEntry(be.cyladex.nbtbase.classes.Origin.Prosoft, "Diagnostics", nameof(FormMain), "State updates ended. " + x.Message, x.StackTrace, be.cyladex.nbtbase.classes.LogLevel.Error));
                }));

            // Motor idle updates go to TTMotorDiagDevice entries with mFnc 6 or 40, so devices of
            // both codes share one pipeline. The same lookup appears in the running and
            // calibration pipelines, so a single motor device receives all three kinds of message.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MotorIdleResponse>()
                .Select(x =>
                {
                    // A device matches when its mFnc is 6 or 40 and its CentralUnit and mNr equal
                    // the response's CentralUnitNumber and Load. A device with mFnc 40 at
                    // CentralUnit 1, mNr 4 receives an idle response for CentralUnitNumber 1, Load
                    // 4.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTMotorDiagDevice>().Where(y => y.Address.mFnc == 6 || y.Address.mFnc == 40).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // The response is typed as MotorIdleResponse here, so the device's overload
                    // for idle state is the one called.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // The running state of the same motor devices arrives through its own pipeline. It
            // uses the same device lookup as the idle pipeline but calls a different ApplyUpdate
            // overload.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MotorRunningResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTMotorDiagDevice>().Where(y => y.Address.mFnc == 6 || y.Address.mFnc == 40).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // Runs on the UI thread through ObserveOn, so the device may update its
                    // controls directly.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Calibration responses use the motor lookup with mFnc 6 or 40 again, so they reach
            // the same device that gets idle and running updates.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MotorCalibrationResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTMotorDiagDevice>().Where(y => y.Address.mFnc == 6 || y.Address.mFnc == 40).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // The MotorCalibrationResponse overload is chosen at compile time from this
                    // pipeline's element type.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Regime responses go to TTRegimeDiagDevice entries with mFnc 14.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<RegimeResponse>()
                .Select(x =>
                {
                    // Here CentralUnitNumber is cast to byte before the comparison. If it is a
                    // wider integer type, the default unchecked cast keeps its low 8 bits, so a
                    // value of 258 compares as 2.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTRegimeDiagDevice>().Where(y => y.Address.mFnc == 14).Where(y => y.Address.CentralUnit == ((byte)x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Clock table responses go to the first TTClockTableDiagDevice with mFnc 75 at the
            // same CentralUnit and mNr.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<ClockTableResponse>()
                .Select(x =>
                {
                    // GetDevices is enumerated again for every ClockTableResponse, so each message
                    // costs a scan over all devices in dTabel.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTClockTableDiagDevice>().Where(y => y.Address.mFnc == 75).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Motion function responses go to TTMotionDiagDevice entries with mFnc 12. Responses
            // whose address matches no such device are dropped silently at the null check.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MotionFunctionResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTMotionDiagDevice>().Where(y => y.Address.mFnc == 12).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Ventilation controller responses go to TTVentilationControllerDiagDevice entries
            // with mFnc 18. This is a different device type and code from the ventilation pipeline
            // further down.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<VentilationControllerResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTVentilationControllerDiagDevice>().Where(y => y.Address.mFnc == 18).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Dimmer lookups have no fixed mFnc. A device's mFnc must equal the response's
            // ComponentType, so dimmers of any code are found as long as the response carries the
            // same code.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<DimmerIdleResponse>()
                .Select(x =>
                {
                    // All three fields must match. A response with ComponentType 21,
                    // CentralUnitNumber 1 and Load 3 reaches a dimmer with mFnc 21, CentralUnit 1
                    // and mNr 3. A dimmer with mFnc 22 at the same CentralUnit and mNr is skipped.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTDimmerDiagDevice>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Calculation responses use the same ComponentType match as the dimmers, but on
            // TTCalculationDiagDev devices.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<CalculationResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTCalculationDiagDev>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // The device applies the CalculationResponse on the UI thread, after
                    // ObserveOn.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Running dimmer state uses the same three-field lookup as the idle pipeline, so idle
            // and running messages for one address reach the same TTDimmerDiagDevice.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<DimmerRunningResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTDimmerDiagDevice>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Digital input responses go to TTDigitalInputDiagDeviceTTOnOffDevice entries with
            // mFnc 28 at the matching CentralUnit and mNr.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<DigitalInputResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTDigitalInputDiagDeviceTTOnOffDevice>().Where(y => y.Address.mFnc == 28).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Temperature responses go to the first TTAnaInput with mFnc 20 at the matching
            // address. The same key is used by the VOC, light, humidity, consumption, quarterly,
            // CO2, fine dust, pressure, monthly peak, analog and air quality pipelines. The sensor
            // kind is not part of the key, so every one of these response types reaches the same
            // TTAnaInput when the addresses agree. The response's compile-time type picks the
            // ApplyUpdate overload.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<TemperatureSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // The TemperatureSensorResponse overload of ApplyUpdate runs here.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // VOC sensor responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<VocSensorResponse>()
                .Select(x =>
                {
                    // Example: a VocSensorResponse for CentralUnitNumber 3, Load 12 goes to a
                    // TTAnaInput with mFnc 20, CentralUnit 3 and mNr 12, if one exists.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Alarm responses go to TTAlarmDiagDevice entries with mFnc 59.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<AlarmResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAlarmDiagDevice>().Where(y => y.Address.mFnc == 59).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Message responses go to TTMessageDiagDevice entries with mFnc 54.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MessageResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTMessageDiagDevice>().Where(y => y.Address.mFnc == 54).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Ventilation responses go to TTVentilationDiagDevice entries with mFnc 33.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<VentilationResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTVentilationDiagDevice>().Where(y => y.Address.mFnc == 33).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Email responses go to TTEmailDiagDevice entries with mFnc 62.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<EmailResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTEmailDiagDevice>().Where(y => y.Address.mFnc == 62).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Light sensor responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<LightSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Humidity sensor responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<HumiditySensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Real-time consumption responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<RealTimeConsumptionSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Total consumption responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<TotalConsumptionSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Average quarterly responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<AverageQuarterlySensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // CO2 sensor responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<Co2SensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Fine dust responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<FineDustSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Atmospheric pressure responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<AtmosphericPressureSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Monthly peak responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MonthlyPeakSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // AnalogSensorResponse messages use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<AnalogSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<MonthlyPeakSensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Air quality responses use the shared TTAnaInput lookup with mFnc 20.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<AirQualitySensorResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAnaInput>().Where(y => y.Address.mFnc == 20).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Local mood responses go to TTLocalMoodDiagDevice entries with mFnc 8. The timed
            // local mood pipeline below uses its own device type and mFnc 9.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<LocalMoodResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTLocalMoodDiagDevice>().Where(y => y.Address.mFnc == 8).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // General mood responses go to TTGeneralMoodDiagDevice entries with mFnc 10.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<GeneralMoodResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTGeneralMoodDiagDevice>().Where(y => y.Address.mFnc == 10).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Condition responses go to TTConditionDiagDevice entries with mFnc 60.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<ConditionResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTConditionDiagDevice>().Where(y => y.Address.mFnc == 60).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // If-then-else responses go to TTIfThenElseDiagDevice entries with mFnc 4.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<IfThenElseResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTIfThenElseDiagDevice>().Where(y => y.Address.mFnc == 4).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Process responses go to TTProcessDiagDevice entries with mFnc 3.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<ProcessResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTProcessDiagDevice>().Where(y => y.Address.mFnc == 3).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Flag responses go to TTFlagDiagDevice entries with mFnc 15.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<FlagResponse>()
                .Select(x =>
                {
                    // Like the regime lookup, this one casts CentralUnitNumber to byte before it
                    // compares it with CentralUnit.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTFlagDiagDevice>().Where(y => y.Address.mFnc == 15).Where(y => y.Address.CentralUnit == ((byte)x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Climate responses go to TTClimateControlDiagDevice entries with mFnc 17.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<ClimateResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTClimateControlDiagDevice>().Where(y => y.Address.mFnc == 17).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Audio zone responses go to TTAudioControlDiagDevice entries with mFnc 31.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<AudioZoneResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTAudioControlDiagDevice>().Where(y => y.Address.mFnc == 31).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Preset control responses also use mFnc 17. OfType keeps them on
            // TTPresetControlDiagDevice entries, so they do not reach the climate devices that
            // share that code.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<PresetControlResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTPresetControlDiagDevice>().Where(y => y.Address.mFnc == 17).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Fan exhaust responses go to TTFanExhaustDevice entries with mFnc 7.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<FanExhaustResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTFanExhaustDevice>().Where(y => y.Address.mFnc == 7).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Ceiling fan responses go to TTFanCeilingDiagDevice entries with mFnc 19.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<FanCeilingResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTFanCeilingDiagDevice>().Where(y => y.Address.mFnc == 19).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Constant light control responses go to TTConstantLightingControlDiagDevice entries
            // with mFnc 25.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<ConstantLightControlResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTConstantLightingControlDiagDevice>().Where(y => y.Address.mFnc == 25).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Timed local mood responses go to TTTimedLocalMoodDiagDevice entries with mFnc 9.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<TimedLocalMoodResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTTimedLocalMoodDiagDevice>().Where(y => y.Address.mFnc == 9).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Timed function responses go to TTTimedFunctionDiagDevice entries with mFnc 5.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<TimedFunctionResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTTimedFunctionDiagDevice>().Where(y => y.Address.mFnc == 5).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Tunable white devices are matched like dimmers: mFnc must equal the response's
            // ComponentType, together with CentralUnit and mNr.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<TunableWhiteIdleResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTTunableWhiteDiagDevice>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Running tunable white state uses the same three-field lookup as the idle pipeline,
            // so both kinds of message reach one TTTunableWhiteDiagDevice.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<TunableWhiteRunningResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTTunableWhiteDiagDevice>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // RGB idle responses are matched on ComponentType, CentralUnit and mNr against
            // TTRgbDiagDevice entries.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<RgbIdleResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTRgbDiagDevice>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // RGB running responses go to the same TTRgbDiagDevice that receives the idle state
            // for that address.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<RgbRunningResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTRgbDiagDevice>().Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mFnc == x.Address.ComponentType && y.Address.mNr == x.Address.Load).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Human centric light responses go to TTDayLightCurveFunction entries with mFnc 26.
            // Here the response name and the device type name differ.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<HumanCentricLightResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTDayLightCurveFunction>().Where(y => y.Address.mFnc == 26).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Step responses go to TTStepDiagDevice entries with mFnc 118.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<StepResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTStepDiagDevice>().Where(y => y.Address.mFnc == 118).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            //PROSOFT
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<CPConnectorResponse>()
                .Select(x =>
                {
                    // CP connector responses go to TTCPDiagDevice entries with mFnc 80.
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTCPDiagDevice>().Where(y => y.Address.mFnc == 80).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Solar panel responses go to TTSolarPanelDiagDevice entries with mFnc 81.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<SolarPanelResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTSolarPanelDiagDevice>().Where(y => y.Address.mFnc == 81).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            // Smart battery responses go to TTSmartBatteryDiagDevice entries with mFnc 82.
            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<SmartBatteryResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTSmartBatteryDiagDevice>().Where(y => y.Address.mFnc == 82).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    // Like every pipeline here, this one ends at the first error and does not
                    // resume until SetSubscriptions runs again.
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            stateSubscriptions.Add(states
                .Where(x => !dTabel.IsDisposed())
                .OfType<VentilationResponse>()
                .Select(x =>
                {
                    return new
                    {
                        device = dTabel.GetDevices().OfType<TTVentilationDiagDevice>().Where(y => y.Address.mFnc == 33).Where(y => y.Address.CentralUnit == (x.Address.CentralUnitNumber) && y.Address.mNr == x.Address.Load).FirstOrDefault(),
                        response = x
                    };
                })
                .Where(x => x.device != null)
                .ObserveOn(this)
                .Subscribe(x =>
                {
                    x.device.ApplyUpdate(x.response);
                }, x =>
                {

                }));

            #endregion
        }
    }
}
