// The value types that Module1 names. Each static stays a value type at a fixed address; nothing
// reads a member of the statics' types, and every element table has a struct of its own.
// The interop records carry the fields that the native stand-ins in stubs/ read or write.

namespace b
{
    /// <summary>
    /// Like each struct here with an empty body, it has no fields: a pointer to it can be stored
    /// and passed, but nothing can be read through it, and sizeof gives 1, so pointer arithmetic on
    /// it moves one byte at a time.
    /// </summary>
    internal struct l { }
    internal struct da { }
    internal struct db { }
    internal struct dc { }
    internal struct dd { }
    internal struct de { }
    internal struct dg { }
    internal struct dh { }
    internal struct dl { }
    internal struct dm { }
    internal struct dn { }
    internal struct dp { }
    internal struct dq { }
    internal struct dr { }
    internal struct ds { }
    internal struct dt { }
    internal struct du { }
    internal struct dv { }
    internal struct dw { }
    internal struct dx { }
    internal struct dy { }
    internal struct dz { }
    internal struct ea { }
    internal struct eb { }
    internal struct ec { }
    internal struct ed { }
    internal struct ee { }
    internal struct ef { }
    internal struct eg { }
    internal struct eh { }
    internal struct ei { }
    internal struct ej { }
    internal struct ek { }
    internal struct el { }
    internal struct em { }
    internal struct en { }
    internal struct eo { }
    internal struct ep { }
    internal struct eq { }
    internal struct er { }
    internal struct es { }
    internal struct et { }
    internal struct eu { }
    internal struct ev { }
    internal struct ew { }
    internal struct ex { }
    internal struct ey { }
    internal struct ez { }
    internal struct fa { }
    internal struct fb { }
    internal struct fc { }
    internal struct fd { }
    internal struct fe { }
    internal struct ff { }
    internal struct fg { }
    internal struct fh { }
    internal struct fi { }
    internal struct fj { }
    internal struct fk { }
    internal struct fl { }
    internal struct fm { }
    internal struct fn { }
    internal struct fo { }
    internal struct fq { }
    internal struct fr { }
    internal struct fs { }
    internal struct ft { }
    internal struct fu { }
    internal struct fv { }
    internal struct fw { }
    internal struct fx { }
    internal struct fy { }
    internal struct fz { }
    internal struct ga { }
    internal struct gb { }
    internal struct gc { }
    internal struct gd { }
    internal struct ge { }
    internal struct gf { }
    internal struct gg { }
    internal struct gh { }
    internal struct gi { }
    internal struct gj { }
    internal struct gk { }
    internal struct gl { }
    internal struct gm { }
    internal struct gn { }
    internal struct go { }
    internal struct gp { }
    internal struct gq { }
    internal struct gr { }
    internal struct gs { }
    internal struct gt { }
    internal struct gu { }
    internal struct gv { }
    internal struct gw { }
    internal struct gx { }
    internal struct gy { }
    internal struct gz { }
    internal struct ha { }
    internal struct hb { }
    internal struct hc { }
    internal struct hd { }
    internal struct he { }
    internal struct hf { }
    internal struct hg { }
    internal struct hh { }
    internal struct hi { }
    internal struct hj { }
    internal struct qn { }
    internal struct qo { }
    internal struct bad { }
    internal struct bcw { }
    internal struct qp { }
    internal struct qs { }
    internal struct bhy { }
    internal struct bia { }
    internal struct qr { }
    internal struct brx { }
    internal struct buq { }
    internal struct bur { }
    internal struct clo { }
    internal struct clp { }
    internal struct clq { }
    internal struct clr { }
    internal struct cls { }
    internal struct clt { }
    internal struct cnw { }
    internal struct cnz { }
    internal struct cob { }
    internal struct coc { }
    internal struct cod { }
    internal struct cru { }
    internal struct cse { }
    internal struct csg { }
}

namespace d
{
    internal struct i { }

    /// <summary>
    /// A class used only as a scope for the nested State; it has no members of its own, and State
    /// has no fields either.
    /// </summary>
    internal class Progress
    {
        internal struct State { }
    }
}

internal struct k { }
internal struct m { }
internal struct _StreamOut { }
internal struct __type_info_node { }
internal struct _s__RTTICompleteObjectLocator { }
internal struct _s__RTTIClassHierarchyDescriptor { }
internal struct _s__RTTIBaseClassDescriptor2 { }
internal struct _tiddata { }
internal struct HINSTANCE__ { }

/// <summary>A stream record of the runtime: the C library's stream that it stands for.</summary>
internal unsafe struct _iobuf
{
    /// <summary>
    /// This single field makes the record one pointer wide, so indexing the table from __iob_func
    /// steps by that width, as the [1] that reaches standard output does.
    /// </summary>
    internal void* _file;
}

/// <summary>
/// A node in a thread's list of frames that hold an exception object: pNext points at the frame
/// created before it, so the newest frame heads the list, and the nodes live in the caller's
/// memory, as the tests' stack locals show.
/// </summary>
internal unsafe struct FrameInfo
{
    internal void* pExceptionObject;
    internal FrameInfo* pNext;
}

/// <summary>
/// C#'s default sequential layout fixes the field order. cbSize must carry sizeof of this struct,
/// which is 16 bytes with 8-byte pointers, and the tests expect a record claiming 4 bytes to be
/// refused; lpSource points at a UTF-16 manifest path.
/// </summary>
internal unsafe struct tagACTCTXW
{
    internal uint cbSize;
    internal uint dwFlags;
    internal char* lpSource;
}

/// <summary>
/// st_size is a 32-bit int, so it holds sizes up to 2,147,483,647 bytes; the three times are 64-bit
/// counts of seconds since the Unix epoch.
/// </summary>
internal struct _stat64i32
{
    internal ushort st_mode;
    internal int st_size;
    internal long st_atime;
    internal long st_mtime;
    internal long st_ctime;
}

/// <summary>
/// Access time comes first, then modification time, both in Unix seconds; passing null to _utime64
/// in place of this record sets both times to now.
/// </summary>
internal struct __utimbuf64
{
    internal long actime;
    internal long modtime;
}

/// <summary>
/// The tests point ExceptionRecord at a lone uint holding the code, so the filter takes the code
/// from the record's first four bytes.
/// </summary>
internal unsafe struct _EXCEPTION_POINTERS
{
    internal void* ExceptionRecord;
    internal void* ContextRecord;
}

/// <summary>
/// As the tests expect, a negative pdisp adds only mdisp. Otherwise a table pointer is read at
/// object + pdisp, and the int at byte vdisp of that table is added along with pdisp and mdisp: a
/// table at +8 holding {0, 24} with {4, 8, 4} gives object + 8 + 24 + 4.
/// </summary>
internal struct PMD
{
    internal int mdisp;
    internal int pdisp;
    internal int vdisp;
}
