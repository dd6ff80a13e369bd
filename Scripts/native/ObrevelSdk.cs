using System;
using System.IO;
using System.Net.NetworkInformation;
using UnityEngine;

/// <summary>
/// The client's own native helper (device memory, storage, network, package install). This build
/// runs on a desktop: the answers come from the machine it runs on; there is no package to
/// install, no restart of a native activity and no manifest meta-data.
/// </summary>
public class ObrevelSdk
{
	private const string UUID_KEY = "ObrevelSdk.uuid";

	/// <summary>Memory still available to the process, in KB.</summary>
	public static long getFreeMemory()
	{
		GCMemoryInfo info = GC.GetGCMemoryInfo();
		long free = info.TotalAvailableMemoryBytes - Environment.WorkingSet;
		return Math.Max(0L, free) / 1024L;
	}

	/// <summary>Memory of the machine, in KB.</summary>
	public static long getTotalMemory()
	{
		return GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1024L;
	}

	private static DriveInfo DataDrive()
	{
		try
		{
			return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(Application.persistentDataPath)));
		}
		catch (Exception)
		{
			return null;
		}
	}

	public static bool hasExternalStorage()
	{
		DriveInfo drive = DataDrive();
		return drive != null && drive.IsReady;
	}

	/// <summary>Free space where the game keeps its data, in KB.</summary>
	public static long getExternalStorageAvailable()
	{
		DriveInfo drive = DataDrive();
		return drive != null && drive.IsReady ? drive.AvailableFreeSpace / 1024L : 0L;
	}

	/// <summary>"external|internal" free space in KB (both the data drive here).</summary>
	public static string getStorageInfos()
	{
		long free = getExternalStorageAvailable();
		return free + "|" + free;
	}

	/// <summary>"first|uuid": first is 1 when the id was made by this call (first run).</summary>
	public static string getUUID()
	{
		bool first = !PlayerPrefs.HasKey(UUID_KEY);
		if (first)
		{
			PlayerPrefs.SetString(UUID_KEY, Guid.NewGuid().ToString("N"));
			PlayerPrefs.Save();
		}
		return (first ? "1" : "0") + "|" + PlayerPrefs.GetString(UUID_KEY);
	}

	/// <summary>"WIFI" when a network interface is up, else "NONE".</summary>
	public static string getNetworkType()
	{
		try
		{
			return NetworkInterface.GetIsNetworkAvailable() ? "WIFI" : "NONE";
		}
		catch (Exception)
		{
			return "NONE";
		}
	}

	/// <summary>No application manifest on a desktop: every meta-data key is empty.</summary>
	public static string getMetaData(string key)
	{
		return string.Empty;
	}

	/// <summary>Installing packages from other sources is not allowed here (0).</summary>
	public static int getOptionInstallNonMarketApps()
	{
		return 0;
	}

	public static void showSettingsInstallNonMarketApps()
	{
		Debug.Log("ObrevelSdk: no package installer on this platform");
	}

	public static void InstallApk(string path)
	{
		Debug.Log("ObrevelSdk: cannot install " + path + " on this platform");
	}

	public static void RestartGame()
	{
		Application.Quit();
	}
}
