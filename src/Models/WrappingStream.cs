using System;
using System.IO;

namespace IDEA.UI.Models;

/// <summary>
/// Passes every call on to the wrapped stream. Disposing drops the reference to that stream without
/// closing it, so whoever keeps the wrapper no longer keeps the wrapped stream alive.
/// </summary>
public class WrappingStream : Stream
{
	Stream? _wrappedStream;

	public WrappingStream(Stream wrappedStream)
	{
		_wrappedStream = wrappedStream;
	}

	private Stream WrappedStream
	{
		get
		{
			return _wrappedStream ?? throw new ObjectDisposedException(GetType().Name);
		}
	}

	// A disposed stream reports false here rather than throwing, as Stream requires.
	public override bool CanRead => _wrappedStream?.CanRead ?? false;

	public override bool CanSeek => _wrappedStream?.CanSeek ?? false;

	public override bool CanWrite => _wrappedStream?.CanWrite ?? false;

	public override long Length => WrappedStream.Length;

	public override long Position
	{
		get => WrappedStream.Position;
		set => WrappedStream.Position = value;
	}

	public override void Flush() => WrappedStream.Flush();

	public override int Read(byte[] buffer, int offset, int count) => WrappedStream.Read(buffer, offset, count);

	public override long Seek(long offset, SeekOrigin origin) => WrappedStream.Seek(offset, origin);

	public override void SetLength(long value) => WrappedStream.SetLength(value);

	public override void Write(byte[] buffer, int offset, int count) => WrappedStream.Write(buffer, offset, count);

	protected override void Dispose(bool disposing)
	{
		_wrappedStream = null;
		base.Dispose(disposing);
	}
}
