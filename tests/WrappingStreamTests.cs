/*
 * Checks that the wrapper reads back what it wrote and, once disposed, throws on use while the
 * wrapped stream stays open.
 */
using System;
using System.IO;
using IDEA.UI.Models;
using Xunit;

namespace IDEA.UI.Wpf.Tests;

public class WrappingStreamTests
{
	[Fact]
	public void PassesCallsOnAndLetsGoOfTheWrappedStreamWhenDisposed()
	{
		var wrappedStream = new MemoryStream();
		var wrappingStream = new WrappingStream(wrappedStream);

		wrappingStream.Write(new byte[] { 1, 2, 3 }, 0, 3);
		// Position passes through to the wrapped stream, so rewinding it lets Read return the
		// three bytes.
		wrappingStream.Position = 0;
		var buffer = new byte[3];
		Assert.Equal(3, wrappingStream.Read(buffer, 0, 3));
		Assert.Equal(new byte[] { 1, 2, 3 }, buffer);

		wrappingStream.Dispose();

		Assert.True(wrappedStream.CanRead);
		Assert.Throws<ObjectDisposedException>(() => wrappingStream.Position = 0);
	}
}
