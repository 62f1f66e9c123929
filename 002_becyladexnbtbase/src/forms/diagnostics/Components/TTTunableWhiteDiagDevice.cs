/*
 * Connects a tunable white load to diagnostics through idle and running responses. Idle responses
 * set the color text, level and kelvin range. Running responses set only the color text. Both
 * kinds store a TunableWhiteReportMessage in _lastReport. sldBrightnessChanged compares
 * _lastReport with the current Level and ColorValue to pick a single command. OnUpdateToParent
 * always sends level and color together. ColorValue is held as text and parsed with int.Parse
 * wherever it is sent or compared.
 */
using System;
using System.Threading.Tasks;

using be.cyladex.communication.Messages;
using be.cyladex.g3.proto;
using be.cyladex.g3.proto.endpoints;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.diagnostics.Views;
using be.cyladex.nbtbase.Extensions;

using Google.Protobuf;

using Cyladex.Doip.Connection;

using Color = System.Drawing.Color;

namespace be.cyladex.nbtbase.forms.diagnostics.Components
{
	public class TTTunableWhiteDiagDevice : TTTunableWhiteFunction,
		IDiagDeviceComponent<TunableWhiteIdleResponse>, IDiagErrorComponent, IDiagDeviceComponent<TunableWhiteRunningResponse>
	{
		private Func<IApiGateway> _connectionProvider;

		public TTTunableWhiteDiagDevice() { }

		public TTTunableWhiteDiagDevice(string name, byte cen, byte fnc, short ld, Func<IApiGateway> connectionProvider)
			: base(name, cen, fnc, ld, null)
		{
			_connectionProvider = connectionProvider;
		}

		private void OnErrorResponse(Errors error)
		{
			mIsInError = true;
			mErrorMessage = "ERROR: " + classes.InterfaceStatus.GetErrorString((byte)error, false);

			//...refresh view
			this.Refresh();
		}

		private void OnResetErrorResponse()
		{
			mIsInError = false;
			mErrorMessage = string.Empty;

			//...refresh view
			this.Refresh();
		}

		public void ApplyError(IMessage error)
		{
			if (error is ErrorResponse responseError)
			{
				OnErrorResponse(responseError.SingleError.ToErrors());
				return;
			}

			OnResetErrorResponse();
		}

		public void ApplyUpdate(TunableWhiteRunningResponse newModel)
		{
			ColorValue = newModel.ColorInKelvin.ToString();
			// TargetLevel is stored as the reported brightness, so later comparisons are made
			// against the level being faded to, while Level itself is left unchanged.
			_lastReport = new TunableWhiteReportMessage((short)newModel.MinimumColorInKelvin, (short)newModel.MaximumColorInKelvin,
				(short)newModel.ColorInKelvin, newModel.TargetLevel);
		}

		public void ApplyUpdate(TunableWhiteIdleResponse newModel)
		{
			ColorValue = newModel.ColorInKelvin.ToString();
			Level = newModel.Level;
			MinimumValue = newModel.MinimumColorInKelvin;
            MaximumValue = newModel.MaximumColorInKelvin;

			_lastReport = new TunableWhiteReportMessage((short)newModel.MinimumColorInKelvin, (short)newModel.MaximumColorInKelvin,
				 (short)newModel.ColorInKelvin, newModel.Level);
		}

		protected override async void sldBrightnessChanged()
		{
			// For example, if the last report was 50 at 2700 K and the user set 80 at "4000", both
			// values differ and one TuneWhite call carries both. If only the level changed,
			// SetBrightness is sent; if only the color changed, SetColor is sent; if neither
			// changed, nothing is sent. ColorValue must parse as an integer.
			if (_lastReport.CurrentBrightness != Level && _lastReport.CurrentKelvin != int.Parse(ColorValue))
			{
				await _connectionProvider()
				 .TunableWhite.TuneWhiteAsync(new DeviceAddress { CentralUnitNumber = Address.CentralUnit, ComponentType = Address.mFnc, Load = Address.mNr }, Level, int.Parse(ColorValue), be.cyladex.g3.proto.endpoints.FadeSpeed.Fade4);
				return;
			}

			if (_lastReport.CurrentBrightness != Level)
			{
				await _connectionProvider()
				 .TunableWhite.SetBrightnessAsync(new DeviceAddress { CentralUnitNumber = Address.CentralUnit, ComponentType = Address.mFnc, Load = Address.mNr }, Level, be.cyladex.g3.proto.endpoints.FadeSpeed.Fade4);
				return;
			}

			if (_lastReport.CurrentKelvin != int.Parse(ColorValue))
			{
				await _connectionProvider()
				 .TunableWhite.SetColorAsync(new DeviceAddress { CentralUnitNumber = Address.CentralUnit, ComponentType = Address.mFnc, Load = Address.mNr }, int.Parse(ColorValue), be.cyladex.g3.proto.endpoints.FadeSpeed.Fade4);
			}
		}

		protected override async Task OnUpdateToParent()
		{
			// Ignores _lastReport and always sends the current level and color with the same fade
			// speed.
			await _connectionProvider().TunableWhite.TuneWhiteAsync(new DeviceAddress
			{
				CentralUnitNumber = Address.CentralUnit,
				ComponentType = Address.mFnc,
                Load = Address.mNr,
			}, Level, int.Parse(ColorValue), be.cyladex.g3.proto.endpoints.FadeSpeed.Fade4);
		}

		public override object Clone()
		{
			// Only the label, address and provider are passed on; level, color and _lastReport are
			// not carried over by this call.
			return new TTTunableWhiteDiagDevice(this._labelName, this.Address.CentralUnit, this.mAdres.mFnc, this.Address.mNr, _connectionProvider);
		}
	}
}
