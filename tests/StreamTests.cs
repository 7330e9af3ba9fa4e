/*
 * Round-trips bytes through C streams and checks descriptor modes, file times and sizes, access
 * checks, environment lookup and the clock. Paths come from Path.GetTempFileName and reach the
 * runtime as UTF-8 through S, and failures are read with Marshal.GetLastPInvokeError.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;
using static RuntimeTests;

// Streams, the file system, the environment and time, through Module1's MSVCR80.dll imports.
public unsafe class StreamTests
{
    [Fact]
    public void StreamsWriteAndReadBackToEof()
    {
        string path = Path.GetTempFileName();
        _iobuf* stream = Module1.fopen(S(path), S("wb"));
        // fputc returns the character written, and 0xFF comes back as 255, not -1, so a byte of
        // all ones is never mistaken for end of file.
        foreach (int c in new[] { 'a', 0xFF, 0 }) Assert.Equal(c, Module1.fputc(c, stream));
        Assert.Equal(0, Module1.fflush(stream));
        Assert.Equal(0, Module1.fclose(stream));
        stream = Module1.fopen(S(path), S("rb"));
        Assert.Equal('a', Module1.fgetc(stream));
        Assert.Equal(0xFF, Module1.fgetc(stream));
        // Reading the zero byte does not set the end flag; only the read that finds nothing
        // returns -1 and sets it.
        Assert.Equal(0, Module1.fgetc(stream));
        Assert.Equal(0, Module1.feof(stream));
        Assert.Equal(-1, Module1.fgetc(stream));
        Assert.NotEqual(0, Module1.feof(stream));
        Assert.Equal(0, Module1.fclose(stream));
        // Elements 1 and 2 of the __iob_func table sit on descriptors 1 and 2; Program.cs writes
        // through element 1.
        Assert.Equal(1, Module1._fileno(&Module1.__iob_func()[1]));
        Assert.Equal(2, Module1._fileno(&Module1.__iob_func()[2]));
        Assert.Equal(0, Module1.fflush(&Module1.__iob_func()[1]));
    }

    [Fact]
    public void StreamErrors()
    {
        Assert.True(Module1.fopen(S("/nonexistent/file"), S("rb")) == null);
        Assert.Equal(2, Marshal.GetLastPInvokeError()); // ENOENT
        _iobuf* stream = Module1.fopen(S(Path.GetTempFileName()), S("rb"));
        int fd = Module1._fileno(stream);
        // _setmode returns the previous mode, so the second call gets back the 0x8000 set by the
        // first.
        Assert.Equal(0x4000, Module1._setmode(fd, 0x8000));
        Assert.Equal(0x8000, Module1._setmode(fd, 0x4000));
        Assert.Equal(-1, Module1._setmode(fd, 0x1234));
        Assert.Equal(22, Marshal.GetLastPInvokeError()); // EINVAL
        Module1.fclose(stream);
        // fclose has closed the descriptor, so the call fails with -1 and EBADF.
        Assert.Equal(-1, Module1._setmode(fd, 0x8000));
        Assert.Equal(9, Marshal.GetLastPInvokeError()); // EBADF
    }

    [Fact]
    public void FileTimesAndSize()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "12345");
        // Both times are seconds since the Unix epoch, and the stat below must read them back
        // unchanged.
        var times = new __utimbuf64 { actime = 1_000_000_000, modtime = 1_234_567_890 };
        Assert.Equal(0, Module1._utime64(S(path), &times));
        _iobuf* stream = Module1.fopen(S(path), S("rb"));
        _stat64i32 stat;
        Assert.Equal(0, Module1._fstat64i32(Module1._fileno(stream), &stat));
        Assert.Equal(5, stat.st_size);
        Assert.Equal(1_000_000_000, stat.st_atime);
        Assert.Equal(1_234_567_890, stat.st_mtime);
        Assert.Equal(0x8000, stat.st_mode & 0xF000); // a regular file
        // With null in place of the record, both times become now, which the next check allows to
        // be up to 60 seconds off.
        Assert.Equal(0, Module1._utime64(S(path), null));
        Assert.Equal(0, Module1._fstat64i32(Module1._fileno(stream), &stat));
        Assert.True(Math.Abs(DateTimeOffset.UtcNow.ToUnixTimeSeconds() - stat.st_mtime) < 60);
        Module1.fclose(stream);
        // Mode 6 asks for read (4) and write (2) permission; mode 0 checks only that the file
        // exists.
        Assert.Equal(0, Module1._access(S(path), 6));
        Assert.Equal(-1, Module1._access(S(path + ".missing"), 0));
        Assert.Equal(-1, Module1._utime64(S(path + ".missing"), null));
        Assert.Equal(-1, Module1._fstat64i32(-1, &stat));
    }

    [Fact]
    public void EnvironmentAndClock()
    {
        Assert.Equal(Environment.GetEnvironmentVariable("PATH"), new string(Module1.getenv(S("PATH"))));
        Assert.True(Module1.getenv(S("MODULE1_TESTS_UNSET")) == null);
        int start = Module1.clock();
        Thread.Sleep(300);
        int elapsed = Module1.clock() - start;
        // A 300 ms sleep must give at least 290, so clock counts elapsed milliseconds rather than
        // CPU time, which a sleeping thread would not use; 3000 allows for a slow machine.
        Assert.InRange(elapsed, 290, 3000);
    }
}
