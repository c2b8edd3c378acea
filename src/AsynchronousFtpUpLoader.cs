// AsynchronousFtpUpLoader.cs
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

public class AsynchronousFtpUpLoader
{
	/// <summary>
	/// Holds the request of the latest Upload; each call replaces it, and Stop aborts only that
	/// one. It is null until Upload runs, so Stop needs an Upload first.
	/// </summary>
	private FtpWebRequest request;
	private FtpState state;

	public AsynchronousFtpUpLoader ()
	{
	}

	public FtpState State
	{
		get{ return state; }
	}  

	public void Stop()
	{
		request.Abort();
	}

	/// <summary>
	/// Returns at once; the transfer runs in the callbacks, which report through the returned
	/// FtpState. The target is _uri plus "/" plus the file's bare name, e.g. "/tmp/a.txt" becomes
	/// _uri + "/a.txt".
	/// </summary>
	public FtpState Upload(string _file,string _uri,string _account,string _pass, UploadStepDelegate _stepDelegate)
	{
		state = new FtpState();
		request = (FtpWebRequest)WebRequest.Create(new Uri(_uri + "/" + Path.GetFileName(_file)));
		request.Method = WebRequestMethods.Ftp.UploadFile;
		request.Credentials = new NetworkCredential(_account, _pass);
		state.Request = request;
		state.FileName = _file;

		state.StepProgressDelegate = _stepDelegate;

		request.BeginGetRequestStream(new AsyncCallback(EndGetStreamCallback), state);

		return state; 
	}

	/// <summary>
	/// Copies the file in 2048-byte reads. The delegate gets the running total after each read,
	/// including the final zero-byte read, so a 5000-byte file reports 2048, 4096, 5000, 5000.
	/// </summary>
	private void EndGetStreamCallback(IAsyncResult ar)
	{
		FtpState state = (FtpState)ar.AsyncState;
		Stream requestStream = null;
		FileStream fileStream = null;

		try
		{
			requestStream = state.Request.EndGetRequestStream(ar);
			// Copy the file contents to the request stream.
			const int bufferLength = 2048;
			byte [] buffer = new byte[bufferLength];
			int readSum = 0;
			int count = 0;

			fileStream = File.OpenRead(state.FileName);
			do
			{
				count = fileStream.Read(buffer,0,bufferLength);
				requestStream.Write(buffer, 0, count);
				readSum += count;
				if(state.StepProgressDelegate != null)
				{
					state.StepProgressDelegate(readSum);
				}
			} while (count != 0);
			fileStream.Close();
			// The request stream is closed before BeginGetResponse, because closing it ends the
			// upload data the server replies to.
			requestStream.Close();
			state.Request.BeginGetResponse(new AsyncCallback(EndGetResponseCallback), state);
		}
		catch (Exception e)
		{
			// After a failure no response is requested, so StatusDescription stays null and
			// OperationException tells the caller what went wrong.
			state.OperationException = e;
			if (fileStream != null)
			{
				fileStream.Close();
			}
			state.Request.Abort();
		}	
	}


	private void EndGetResponseCallback(IAsyncResult ar)
	{
		FtpState state = (FtpState)ar.AsyncState;
		FtpWebResponse response = null;
		try
		{
			response = (FtpWebResponse)state.Request.EndGetResponse(ar);
			response.Close();
			state.StatusDescription = response.StatusDescription;
		}
		catch (Exception e)
		{
			state.OperationException = e;
		}
	}
}
