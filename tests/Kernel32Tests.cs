/*
 * Drives activation contexts and module lookup through Module1's imports. Manifest writes a
 * minimal manifest to a temporary file, and Create turns its path into a context handle for each
 * test.
 */
using System.IO;
using System.Runtime.InteropServices;
using Xunit;

// Module handles and activation contexts, through Module1's KERNEL32.dll imports.
public unsafe class Kernel32Tests
{
    static void* Create(string manifest)
    {
        // The pin ends with this block, so the path pointer is good only during the CreateActCtxW
        // call.
        fixed (char* source = manifest)
        {
            var context = new tagACTCTXW { cbSize = (uint)sizeof(tagACTCTXW), lpSource = source };
            return Module1.CreateActCtxW(&context);
        }
    }

    static string Manifest()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "<assembly xmlns='urn:schemas-microsoft-com:asm.v1' manifestVersion='1.0'/>");
        return path;
    }

    [Fact]
    public void ContextsActivateInReverseOrderAndModulesAreFound()
    {
        void* context = Create(Manifest());
        uint first, second;
        // -1 is the failure value, as ContextErrors shows.
        Assert.True(context != null && context != (void*)-1);
        Assert.NotEqual(0, Module1.ActivateActCtx(context, &first));
        Assert.NotEqual(0, Module1.ActivateActCtx(context, &second));
        // Each activation gets its own cookie, even for the same context, and the cookies are
        // undone newest first.
        Assert.NotEqual(first, second);
        Assert.NotEqual(0, Module1.DeactivateActCtx(0, second));
        Assert.NotEqual(0, Module1.DeactivateActCtx(0, first));
        Module1.ReleaseActCtx(context);

        Assert.True(Module1.GetModuleHandleW(null) != null);
        // The result is unused: the call runs a runtime import before the lookup, since
        // GetModuleHandleW finds only modules already loaded.
        Module1.strlen(RuntimeTests.S(""));
        fixed (char* loaded = "MSVCR80.dll", missing = "nosuch.dll")
        {
            Assert.True(Module1.GetModuleHandleW(loaded) != null);
            Assert.True(Module1.GetModuleHandleW(missing) == null);
            Assert.NotEqual(0, Marshal.GetLastPInvokeError());
        }
    }

    [Fact]
    public void ContextErrors()
    {
        Assert.Equal(-1L, (long)Create(Manifest() + ".missing"));
        Assert.Equal(2, Marshal.GetLastPInvokeError()); // ENOENT
        var small = new tagACTCTXW { cbSize = 4 };
        Assert.Equal(-1L, (long)Module1.CreateActCtxW(&small));
        uint cookie;
        Assert.Equal(0, Module1.ActivateActCtx((void*)-1, &cookie));

        void* context = Create(Manifest());
        uint older, newer;
        Module1.ActivateActCtx(context, &older);
        Module1.ActivateActCtx(context, &newer);
        // Deactivating the older cookie while the newer one is active is refused with a non-zero
        // last error; once the newer one is undone, the older one succeeds.
        Assert.Equal(0, Module1.DeactivateActCtx(0, older));
        Assert.NotEqual(0, Marshal.GetLastPInvokeError());
        Assert.NotEqual(0, Module1.DeactivateActCtx(0, newer));
        Assert.NotEqual(0, Module1.DeactivateActCtx(0, older));
        Module1.ReleaseActCtx(context);
    }
}
