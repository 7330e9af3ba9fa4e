/*
 * Exercises the runtime's lock table, per-thread record, frame list, pointer adjustment, unwind
 * filter, memory checks and type-name undecoration by calling Module1 directly and checking with
 * xUnit asserts. Pointers go to stack memory or to malloc blocks, which are handed back with free.
 */
using System.Threading;
using Xunit;
using static RuntimeTests;

// Runtime locks and C++ exception support, through Module1's MSVCR80.dll imports.
public unsafe class ExceptionSupportTests
{
    [Fact]
    public void LockIsRecursiveAndMakesOtherThreadsWait()
    {
        // The same thread takes lock 5 twice without blocking, so the lock counts entries; the
        // other thread must wait until both are released.
        Module1._lock(5);
        Module1._lock(5);
        using var taken = new ManualResetEventSlim();
        var other = new Thread(() => { Module1._lock(5); taken.Set(); Module1._unlock(5); });
        other.Start();
        Assert.False(taken.Wait(200));
        Module1._unlock(5);
        // One unlock still leaves one entry held, so the other thread keeps waiting; each 200 ms
        // timeout only shows that it did not get in meanwhile.
        Assert.False(taken.Wait(200));
        Module1._unlock(5);
        Assert.True(taken.Wait(5000));
        other.Join();
    }

    [Fact]
    public void FramesChainOnTheThreadsRecord()
    {
        _tiddata* record = Module1._getptd();
        Assert.True(record != null && record == Module1._getptd());
        _tiddata* another = null;
        var thread = new Thread(() => another = Module1._getptd());
        thread.Start();
        thread.Join();
        Assert.True(another != null && another != record);

        int exception;
        FrameInfo outer, inner;
        // With no frame naming the object it counts as destroyable (1). Unlinking outer first
        // shows that the search finds a frame that is not the head, and the object stays alive (0)
        // while inner still names it.
        Assert.Equal(1, Module1._IsExceptionObjectToBeDestroyed(&exception));
        Assert.True(Module1._CreateFrameInfo(&outer, &exception) == &outer);
        Module1._CreateFrameInfo(&inner, &exception);
        Assert.True(inner.pNext == &outer && inner.pExceptionObject == &exception);
        Module1._FindAndUnlinkFrame(&outer);
        Assert.Equal(0, Module1._IsExceptionObjectToBeDestroyed(&exception));
        Module1._FindAndUnlinkFrame(&inner);
        Assert.Equal(1, Module1._IsExceptionObjectToBeDestroyed(&exception));
    }

    [Fact]
    public void AdjustPointerWithAndWithoutAVirtualBaseTable()
    {
        byte* obj = stackalloc byte[64];
        int* table = stackalloc int[] { 0, 24 };
        *(int**)(obj + 8) = table;
        var direct = new PMD { mdisp = 4, pdisp = -1, vdisp = 0 };
        Assert.True(Module1.__AdjustPointer(obj, &direct) == obj + 4);
        var virtualBase = new PMD { mdisp = 4, pdisp = 8, vdisp = 4 };
        // vdisp 4 reads the second entry, 24, giving 8 + 24 + 4 = 36 bytes past obj.
        Assert.True(Module1.__AdjustPointer(obj, &virtualBase) == obj + 8 + 24 + 4);
    }

    [Fact]
    public void UnwindFilterGoesOnForOtherExceptions()
    {
        uint code = 0xC0000005;
        var pointers = new _EXCEPTION_POINTERS { ExceptionRecord = &code };
        // 0 tells the search to go on to outer handlers, because the filter does not take this
        // code.
        Assert.Equal(0, Module1.__FrameUnwindFilter(&pointers));
    }

    [Fact]
    public void ValidateReadAndWrite()
    {
        byte* buffer = (byte*)Module1.malloc(100);
        Assert.NotEqual(0, Module1._ValidateRead(buffer, 100));
        Assert.NotEqual(0, Module1._ValidateWrite(buffer, 100));
        Assert.Equal(0, Module1._ValidateRead(null, 1));
        Assert.Equal(0, Module1._ValidateWrite(null, 1));
        Assert.Equal(0, Module1._ValidateRead((void*)4096, 1));
        Module1.free(buffer);
    }

    [Fact]
    public void UnDNameHelperGivesTheReadableTypeName()
    {
        sbyte* buffer = stackalloc sbyte[64];
        Assert.True(Module1.__unDNameHelper(buffer, S(".?AVInner@Outer@@"), 64, 0) == buffer);
        Assert.Equal("class Outer::Inner", new string(buffer));
        // A size of 8 keeps 7 characters and the terminator, so the name is cut to "class O"
        // rather than refused.
        Module1.__unDNameHelper(buffer, S(".?AVInner@Outer@@"), 8, 0);
        Assert.Equal("class O", new string(buffer));
        // Scopes are listed innermost first and come out joined by "::". The letters after '?'
        // pick the keyword (AV class, AU struct, AT union, W4 enum), the leading dot is optional,
        // and plain "int" passes through unchanged.
        foreach (var (name, readable) in new[] { ("?AUPoint@@", "struct Point"), (".?ATValue@@", "union Value"),
            (".?AW4Color@@", "enum Color"), ("int", "int") })
        {
            // With a null buffer the helper allocates the result, and the caller frees it with
            // free.
            sbyte* made = (sbyte*)Module1.__unDNameHelper(null, S(name), 0, 0);
            Assert.Equal(readable, new string(made));
            Module1.free(made);
        }
    }
}
