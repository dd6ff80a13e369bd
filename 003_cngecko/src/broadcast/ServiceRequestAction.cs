using System;

namespace cn.gecko.broadcast
{
	/// <summary>
	/// Sends one request through SocketManager and routes its outcome to the caller's delegates;
	/// each is optional. An error with no onError is logged. A request that gets no answer in
	/// time ends in onTimeout while the link is up, and in onGiveup once the link is gone.
	/// onFinish runs after whichever of them ended the request.
	/// </summary>
	public class ServiceRequestAction : ActionCallback
	{
		public delegate void CallbackDelegate(GeneralResponse e);
		public delegate void CallbackOnError(ErrorResponse e);
		public delegate void CallbackOnTimeout();
		public delegate void CallbackOnGiveup();
		public delegate void CallbackOnFinish();
		public delegate void CallbackWithBytes(ProtoByteArray bytes);

		private GeneralRequest _request;
		private string _tip;
		private CallbackDelegate _onSuccess;
		private CallbackOnError _onError;
		private CallbackOnTimeout _onTimeout;
		private CallbackOnGiveup _onGiveup;
		private CallbackOnFinish _onFinish;
		private CallbackWithBytes _onSuccessWithBytes;

		/// <summary>
		/// tip names the request in the log. With onSuccessWithBytes the reply is handed over as
		/// the bytes of its GameObjectTypedMessage instead of to onSuccess.
		/// </summary>
		public static void requestServer(GeneralRequest request, string tip = "", CallbackDelegate onSuccess = null,
			CallbackOnError onError = null, CallbackOnTimeout onTimeout = null, CallbackOnGiveup onGiveup = null,
			CallbackOnFinish onFinish = null, CallbackWithBytes onSuccessWithBytes = null)
		{
			ServiceRequestAction action = new ServiceRequestAction();
			action._request = request;
			action._tip = tip;
			action._onSuccess = onSuccess;
			action._onError = onError;
			action._onTimeout = onTimeout;
			action._onGiveup = onGiveup;
			action._onFinish = onFinish;
			action._onSuccessWithBytes = onSuccessWithBytes;
			SocketManager.sendRequest(request, action);
		}

		public void onSuccess(GeneralResponse generalResponse)
		{
			if (_onSuccessWithBytes != null)
			{
				byte[] data = com.obrevel.xy.proto.ProtobufUtilsNet.packIntoData(generalResponse);
				_onSuccessWithBytes(new ProtoByteArray(data ?? new byte[0]));
			}
			else if (_onSuccess != null)
			{
				_onSuccess(generalResponse);
			}
			finish();
		}

		public void onError(ErrorResponse errorResponse)
		{
			if (_onError != null)
			{
				_onError(errorResponse);
			}
			else
			{
				UnityEngine.Debug.LogWarning(_request.action + " " + _tip + ": " + errorResponse.errorCode + " " + errorResponse.message);
			}
			finish();
		}

		public void onTimeout()
		{
			if (!XSocket.IsOnLink)
			{
				if (_onGiveup != null)
				{
					_onGiveup();
				}
			}
			else if (_onTimeout != null)
			{
				_onTimeout();
			}
			finish();
		}

		private void finish()
		{
			if (_onFinish != null)
			{
				_onFinish();
			}
		}
	}
}
