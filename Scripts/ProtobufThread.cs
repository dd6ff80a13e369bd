/*
 * Writes byte arrays, or objects packed by ProtobufUtilsNet, to files on background threads, so
 * SaveFile returns before the file is written. Each thread takes one shared lock, copies its job
 * into the instance fields and then writes. Jobs on one instance therefore run one at a time, in
 * lock order rather than call order.
 */
using System;
using System.Threading;
using System.IO;
using com.obrevel.xy.proto;


class DataListInfo
{
	public string filePath;
	
	public byte[] bytes;
}

/// <summary>
/// Each SaveFile call writes on a new thread, which stores its input in fields under a lock, so it
/// returns before the file exists.
/// </summary>
public class ProtobufFileThread
{
	private byte[] _bytes;
	
	private object _obj;
	
	private string _filePath;
	
	private readonly object _saveLock = new object();
	
	public void SaveFile(byte[] bytes, string filePath)
	{
		Thread thread = new Thread(() =>
		{
			lock (_saveLock)
			{
				_bytes = bytes;
				
				_filePath = filePath;
				
				DoSaveByteFile();
			}
		});
		
		thread.Start();
	}
	
	public void SaveFile(object obj, string filePath)
	{
		Thread thread = new Thread(() =>
		{
			lock (_saveLock)
			{
				_obj = obj;
				
				_filePath = filePath;
				
				DoSaveObjFile();
			}
		});
		
		thread.Start();
	}
	
	private void DoSaveObjFile()
	{
		_bytes = ProtobufUtilsNet.packIntoData(_obj);
		
		DoSaveByteFile();
	}
	
	private void DoSaveByteFile()
	{
		try
		{
            // The directory is everything up to and including the last slash; for a/b/c.bin it is
            // a/b/.
            string directory = _filePath.Substring(0, _filePath.LastIndexOf('/') + 1);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

			FileStream fs;
			if(File.Exists(_filePath))
			{
				fs = new FileStream(_filePath, FileMode.Truncate);
			}
			else
			{
				fs = new FileStream(_filePath, FileMode.CreateNew);
			}

			BinaryWriter writer = new BinaryWriter(fs);
			writer.Write (_bytes);
			writer.Close();
			fs.Close();
		}
		catch(Exception exception)
		{
			UnityEngine.Debug.LogException(exception);
			return;
		}
		
		// The fields are cleared only after a successful write; after an exception they keep the
		// last job's data.
		_obj = null;
		
		_bytes = null;
	}
}
