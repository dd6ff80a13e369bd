/*
 * Each requestServer call builds its own action, and SocketManager gets that action as the
 * callback for the request, so the tip and callbacks stored on it belong to this one request only.
 * The loading tip is shown on each send and stopped at the start of every reply handler. A timeout
 * does not call onFinish; a retry sends again through the same action.
 */
using cn.gecko.broadcast;

/**
 * 向服务器发请求的统一入口：显示请求提示，发出请求，把应答分给成功、错误、超时回调。
 * 超时时询问是否重试，放弃则调用 onGiveUp。
 */
public class ServiceRequestAction : ActionCallback
{
	public delegate void CallbackDelegate(GeneralResponse e);
	public delegate void CallbackOnError(ErrorResponse e);
	public delegate void CallbackOnTimeout();
	public delegate void CallbackWithBytes(ProtoByteArray protoByteArray);

	private GeneralRequest _request;
	private string _tip;
	private CallbackDelegate _onSuccess;
	private CallbackOnError _onError;
	private CallbackOnTimeout _onTimeout;
	private CallbackOnTimeout _onGiveUp;
	private CallbackOnTimeout _onFinish;
	private CallbackWithBytes _onSuccessWithBytes;

	/// <summary>
	/// Protected, so outside subclasses new actions come only from requestServer, which fills every
	/// field before sending.
	/// </summary>
	protected ServiceRequestAction() {}

	/**
	 * onFinish 在成功、错误或放弃后都会调用；
	 * onSuccessWithBytes 不为空时，成功应答打包成类型消息字节交给它，而不调用 onSuccess
	 */
	public static void requestServer(GeneralRequest request, string tip = "", CallbackDelegate onSuccess = null,
			CallbackOnError onError = null, CallbackOnTimeout onTimeout = null, CallbackOnTimeout onGiveUp = null,
			CallbackOnTimeout onFinish = null, CallbackWithBytes onSuccessWithBytes = null) {
		ServiceRequestAction action = new ServiceRequestAction();
		action._request = request;
		action._tip = tip;
		action._onSuccess = onSuccess;
		action._onError = onError;
		action._onTimeout = onTimeout;
		action._onGiveUp = onGiveUp;
		action._onFinish = onFinish;
		action._onSuccessWithBytes = onSuccessWithBytes;
		action.send();
	}

	private void send() {
		if (!string.IsNullOrEmpty(_tip)) {
			RequestLoadingTip.Show(_tip);
		}
		SocketManager.sendRequest(_request, this);
	}

	private void stopTip() {
		if (!string.IsNullOrEmpty(_tip)) {
			RequestLoadingTip.Stop();
		}
	}

	private void finish() {
		if (_onFinish != null) {
			_onFinish();
		}
	}

	public void onSuccess(GeneralResponse generalResponse) {
		stopTip();
		if (_onSuccessWithBytes != null) {
			byte[] bytes = com.obrevel.xy.proto.ProtobufUtilsNet.packIntoData(generalResponse);
			// When packing gives null, control falls through to onSuccess, so the response still
			// reaches a plain success callback if one was given.
			if (bytes != null) {
				_onSuccessWithBytes(new ProtoByteArray(bytes));
				finish();
				return;
			}
		}
		if (_onSuccess != null) {
			_onSuccess(generalResponse);
		}
		finish();
	}

	public void onError(ErrorResponse errorResponse) {
		stopTip();
		if (_onError != null) {
			_onError(errorResponse);
		} else if (errorResponse != null && !string.IsNullOrEmpty(errorResponse.message)) {
			TipManager.AddRedTip(errorResponse.message);
		}
		finish();
	}

	public void onTimeout() {
		stopTip();
		if (_onTimeout != null) {
			_onTimeout();
		}
		WindowManager.openConfirmWindowUserDefault(I18nMessagesManager.gettext("网络请求超时，是否重试？"), I18nMessagesManager.gettext("重试"),
			delegate {
				// Retrying reuses this action, so the tip shows again and a further timeout runs
				// onTimeout and this prompt once more.
				send();
			}, I18nMessagesManager.gettext("放弃"),
			delegate {
				if (_onGiveUp != null) {
					_onGiveUp();
				}
				finish();
			});
	}
}
