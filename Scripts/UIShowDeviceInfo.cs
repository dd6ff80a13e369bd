/*
 * Once at start, fills the UILabel on the same object with device and hardware details from
 * Unity's SystemInfo, one "Name:value" entry per line.
 */
using UnityEngine;

public class UIShowDeviceInfo : MonoBehaviour
{
	UILabel label;

	void Start ()
	{
		label = GetComponent<UILabel> ();
		// Without a label there is nowhere to write, so nothing else runs.
		if (label == null) {
			return;
		}
		string deviceModel = "Device Model:" + SystemInfo.deviceModel;
		string deviceName = "Device Name:" + SystemInfo.deviceName;
		string deviceType = "Device Type:" + SystemInfo.deviceType;
		string deviceUniqueIdentifier = "Device Unique Identifier:" + SystemInfo.deviceUniqueIdentifier;
		string sysMemory = "System Memory:" + SystemInfo.systemMemorySize;
		string processorType = "Processor Type:" + SystemInfo.processorType;
		string processorCount = "Processor Count:" + SystemInfo.processorCount;
		string gDevice = "Graphics Device:" + SystemInfo.graphicsDeviceName;
		string gPixelFillrate = "Graphics Pixel Fillrate:" + SystemInfo.graphicsPixelFillrate.ToString ();
		string OperatingSystem = "Operating System:" + SystemInfo.operatingSystem;
		// The join order differs from the declaration order: processor type and count come before
		// system memory.
		label.text = deviceModel + "\n"
		+ deviceName + "\n"
		+ deviceType + "\n"
		+ deviceUniqueIdentifier + "\n"
		+ processorType + "\n"
		+ processorCount + "\n"
		+ sysMemory + "\n"
		+ gDevice + "\n"
		+ gPixelFillrate + "\n"
		+ OperatingSystem;
	}
}
