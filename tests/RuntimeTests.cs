/*
 * Checks the string, memory, character-class and heap imports against fixed inputs. S hands each
 * native call NUL-terminated UTF-8 bytes.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

// Strings and memory, character classes and the heap, through Module1's MSVCR80.dll imports.
public unsafe class RuntimeTests
{
    /// <summary>
    /// Copies into CoTaskMem memory; characters beyond ASCII take two or more bytes, and the memcmp
    /// and character-class tests depend on that.
    /// </summary>
    internal static sbyte* S(string s) => (sbyte*)Marshal.StringToCoTaskMemUTF8(s);

    [Fact]
    public void StringsAndMemory()
    {
        sbyte* text = S("find the needle");
        Assert.Equal(15u, Module1.strlen(text));
        Assert.True(Module1.strcmp(S("abc"), S("abd")) < 0);
        Assert.Equal(0, Module1.strcmp(text, S("find the needle")));
        // "needle" starts at offset 9 of "find the needle", and 't' first appears at offset 5.
        Assert.True(Module1.hje(text, S("needle")) == text + 9);
        Assert.True(Module1.hjf(text, 't') == text + 5);
        // Leading spaces are skipped, the sign is read, and the digits stop at 'a'; with no digits
        // at all the result is 0.
        Assert.Equal(-42, Module1.atoi(S("  -42abc")));
        Assert.Equal(0, Module1.atoi(S("abc")));
        // ÿ encodes as 0xC3 0xBF, so the third bytes compared are 0xC3 and 0x01; the result is
        // positive only if bytes compare as unsigned, because 0xC3 is negative as an sbyte.
        Assert.True(Module1.memcmp(S("ab\u00ff"), S("ab\u0001"), 3) > 0);
        sbyte* buffer = S("abcdef");
        // Source and destination overlap: a front-to-back byte copy would give "ababab", so
        // "ababcd" shows the source bytes are kept.
        Module1.memmove(buffer + 2, buffer, 4);
        Assert.Equal("ababcd", new string(buffer));
        sbyte* copy = Module1.strdup(text);
        Assert.True(copy != text && Module1.strcmp(copy, text) == 0);
        Module1.free(copy);
    }

    [Fact]
    public void SearchesGiveNullWhenAbsentAndFindTheTerminator()
    {
        sbyte* text = S("abc");
        Assert.True(Module1.hje(text, S("abd")) == null);
        Assert.True(Module1.hje(text, S("")) == text);
        Assert.True(Module1.hjf(text, 'z') == null);
        Assert.True(Module1.hjf(text, 0) == text + 3);
    }

    [Fact]
    public void StrcpySReturnsItsCodesAndEmptiesTheDestination()
    {
        sbyte* dest = S("xxxxxxx");
        // Size 6 fits "hello" plus its terminator; size 5 is one byte short, so the call returns
        // 34 and empties the destination.
        Assert.Equal(0, Module1.strcpy_s(dest, 6, S("hello")));
        Assert.Equal("hello", new string(dest));
        Assert.Equal(34, Module1.strcpy_s(dest, 5, S("hello")));
        Assert.Equal(0, *dest);
        dest[0] = (sbyte)'x';
        Assert.Equal(22, Module1.strcpy_s(dest, 6, null));
        Assert.Equal(0, *dest);
        Assert.Equal(22, Module1.strcpy_s(null, 6, S("a")));
        dest[0] = (sbyte)'x';
        // Size 0 leaves no room even for a terminator, so dest keeps its 'x'.
        Assert.Equal(22, Module1.strcpy_s(dest, 0, S("a")));
        Assert.Equal((sbyte)'x', *dest);
    }

    [Fact]
    public void WcstombsSConvertsCountsAndRefuses()
    {
        sbyte* dest = stackalloc sbyte[8];
        uint converted;
        fixed (char* src = "caf\u00e9s", wide = "a\u0100")
        {
            // é (U+00E9) becomes the single byte 0xE9, so five characters plus the terminator
            // count 6.
            Assert.Equal(0, Module1.wcstombs_s(&converted, dest, 8, src, 100));
            Assert.Equal(6u, converted);
            Assert.Equal(new byte[] { 0x63, 0x61, 0x66, 0xE9, 0x73, 0 }, new Span<byte>(dest, 6).ToArray());
            // A count of 2 takes "ca", and converted includes the terminator, giving 3.
            Assert.Equal(0, Module1.wcstombs_s(&converted, dest, 8, src, 2));
            Assert.Equal(3u, converted);
            Assert.Equal("ca", new string(dest));
            // A null buffer with size 0 only counts what would be written.
            Assert.Equal(0, Module1.wcstombs_s(&converted, null, 0, src, 100));
            Assert.Equal(6u, converted);
            Assert.Equal(34, Module1.wcstombs_s(&converted, dest, 5, src, 100));
            Assert.Equal(0, *dest);
            // U+0100 has no one-byte form, so the call fails with 42.
            Assert.Equal(42, Module1.wcstombs_s(&converted, dest, 8, wide, 100));
            Assert.Equal(22, Module1.wcstombs_s(&converted, dest, 8, null, 100));
            Assert.Equal(22, Module1.wcstombs_s(&converted, null, 8, src, 100));
        }
    }

    [Fact]
    public void CharacterClasses()
    {
        // text[3] is 0xC3, the first UTF-8 byte of é, which isalpha rejects. The byte cast keeps
        // each argument in 0 to 255, and -1 is EOF.
        sbyte* text = S("7a \u00e9");
        Assert.NotEqual(0, Module1.isdigit((byte)text[0]));
        Assert.NotEqual(0, Module1.isalpha((byte)text[1]));
        Assert.NotEqual(0, Module1.isspace((byte)text[2]));
        Assert.Equal(0, Module1.isalpha((byte)text[3]));
        Assert.Equal(0, Module1.isdigit(-1));
    }

    [Fact]
    public void AllocatorStaticsAllocateGrowAndFree()
    {
        // These statics take function pointers, so calls through cxq, cxo and cxm reach malloc,
        // realloc and free.
        Module1.cxq = &Module1.malloc;
        Module1.cxo = &Module1.realloc;
        Module1.cxm = &Module1.free;
        byte* block = (byte*)Module1.cxq(4);
        for (int i = 0; i < 4; i++) block[i] = (byte)(i + 1);
        // Growing to 1 << 20 (1,048,576) bytes must keep the first four bytes, even if the block
        // moves.
        block = (byte*)Module1.cxo(block, 1 << 20);
        Assert.Equal(new byte[] { 1, 2, 3, 4 }, new Span<byte>(block, 4).ToArray());
        Module1.cxm(block);
        Module1.delete(Module1.malloc(16));
    }
}
