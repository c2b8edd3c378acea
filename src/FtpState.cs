// FtpState.cs
using System;
using System.Net;
using System.Net.Sockets;

public class FtpState
{
	private FtpWebRequest request;
	private string fileName;
	/// <summary>
	/// Null unless an upload callback caught an exception. StatusDescription is set only after the
	/// server response is read, so together the two tell failure from completion.
	/// </summary>
	private Exception operationException = null;
	private UploadStepDelegate uploadProgressDelegate = null;
	private string status;

	public FtpState()
	{
	}

	public FtpWebRequest Request
	{
		get
		{
			return request;
		}
		set
		{
			request = value;
		}
	}

	public string FileName
	{
		get
		{
			return fileName;
		}
		set
		{
			fileName = value;
		}
	}

	public Exception OperationException
	{
		get
		{
			return operationException;
		}
		set
		{
			operationException = value;
		}
	}

	public string StatusDescription
	{
		get
		{
			return status;
		}
		set
		{
			status = value;
		}
	}

	/// <summary>
	/// Receives the running byte count during the copy; null skips reporting.
	/// </summary>
	public UploadStepDelegate StepProgressDelegate
	{
		get{ return uploadProgressDelegate;}
		set{ uploadProgressDelegate = value;}
	}
}
