// The library's start: copies the file named on the command line to standard output through
// Module1's C runtime imports, writes the file's size to standard error and ends through exit.
using System;
using System.Runtime.InteropServices;

unsafe
{
    if (args.Length != 1)
    {
        Console.Error.WriteLine("usage: Example FILE");
        Module1.exit(2);
    }
    _iobuf* input = Module1.fopen((sbyte*)Marshal.StringToCoTaskMemUTF8(args[0]), (sbyte*)Marshal.StringToCoTaskMemUTF8("rb"));
    if (input == null)
    {
        string error = Marshal.GetLastPInvokeErrorMessage();
        Console.Error.WriteLine($"{args[0]}: {error}");
        Module1.exit(1);
    }
    _iobuf* output = &Module1.__iob_func()[1];
    for (int c; (c = Module1.fgetc(input)) != -1;)
        Module1.fputc(c, output);
    _stat64i32 stat;
    Module1._fstat64i32(Module1._fileno(input), &stat);
    Module1.fclose(input);
    Console.Error.WriteLine($"{args[0]}: {stat.st_size} bytes");
    Module1.exit(0);
}
