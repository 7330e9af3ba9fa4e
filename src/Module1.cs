/*
 * Declares the shared state and native entry points of a module whose logic lives elsewhere in the
 * partial class Module1. The static value-type fields are laid out so native code can address them
 * directly, and the P/Invoke bindings reach into the C runtime DLLs and KERNEL32. Every field here
 * carries FixedAddressValueType, so each keeps one address for the life of the application domain,
 * and a raw pointer taken to it stays valid across garbage collections. No field has an
 * initializer, so each starts zeroed or null until other code writes it. The bindings cover
 * runtime locks, activation contexts, memory, strings, stdio files and exception-frame
 * bookkeeping, and several of them must be called in matched pairs or in a fixed order, as noted
 * on each.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

[assembly: AssemblyVersion("1.0.2586.22102")]

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType pins this int at a single address for the application domain's
    /// lifetime, so native code may hold a pointer to it. Without the attribute the collector could
    /// move the field and leave such pointers dangling. The same reasoning applies to every field
    /// below.
    /// </summary>
    [FixedAddressValueType]
    internal static int csj;

    /// <summary>
    /// csm starts at 0.0; csq further down has the same double type, so swapping the two compiles
    /// without complaint.
    /// </summary>
    [FixedAddressValueType]
    internal static double csm;

    /// <summary>
    /// cso, csv, cta and ctd all share d.Progress.State, and assigning one to another copies the
    /// whole value rather than sharing it.
    /// </summary>
    [FixedAddressValueType]
    internal static d.Progress.State cso;

    /// <summary>
    /// Releases the C runtime lock that _lock took with the same lockNumber. The
    /// ReliabilityContract declares that the call succeeds without corrupting state, so it may run
    /// inside a constrained execution region such as a finally block, where an unlock must not
    /// fail.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_unlock")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void _unlock(int lockNumber);

    [FixedAddressValueType]
    internal static double csq;

    /// <summary>
    /// csr starts false until some code sets it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool csr;

    [FixedAddressValueType]
    internal static d.Progress.State csv;

    /// <summary>
    /// csx starts at 0; csj near the top is the only other int field here.
    /// </summary>
    [FixedAddressValueType]
    internal static int csx;

    [FixedAddressValueType]
    internal static d.Progress.State cta;

    [FixedAddressValueType]
    internal static d.Progress.State ctd;

    /// <summary>
    /// Acquires the numbered C runtime lock, waiting until it is free. Each call must be matched by
    /// _unlock with the same number on the same thread, usually inside try/finally so that an
    /// exception still releases the lock.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_lock")]
    [SuppressUnmanagedCodeSecurity]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    public static extern void _lock(int lockNumber);

    /// <summary>
    /// Starts at 0. Being a uint, a decrement below zero wraps to 4294967295 instead of going
    /// negative.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    [FixedAddressValueType]
    internal static d.i ctf;

    /// <summary>
    /// Points into an array of parameterless native function pointers, with __onexitend_app_domain
    /// as its partner. Subtracting the two counts elements, not bytes: on a 32-bit process,
    /// addresses 0x1000 and 0x100C are three slots apart.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Both this and the begin pointer start null, and they must be moved together so the range
    /// they bound stays consistent.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    [FixedAddressValueType]
    internal static k cti;

    /// <summary>
    /// ctk, ctn and cts hold the three _s__RTTI structure types by value. Because their addresses
    /// are fixed, any pointer taken to them remains usable.
    /// </summary>
    [FixedAddressValueType]
    internal static _s__RTTICompleteObjectLocator ctk;

    [FixedAddressValueType]
    internal static b.l ctm;

    [FixedAddressValueType]
    internal static _s__RTTIClassHierarchyDescriptor ctn;

    [FixedAddressValueType]
    internal static m ctp;

    [FixedAddressValueType]
    internal static _s__RTTIBaseClassDescriptor2 cts;

    /// <summary>
    /// __type_info_root_node is a single node stored by value; anything linked to it by address
    /// relies on that address never changing.
    /// </summary>
    [FixedAddressValueType]
    internal static __type_info_node __type_info_root_node;

    /// <summary>
    /// cww through cxi each have their own type in b. The b.dd used by cxb is shared with fbp
    /// further down, but the two are separate storage.
    /// </summary>
    [FixedAddressValueType]
    internal static b.da cww;

    [FixedAddressValueType]
    internal static b.db cwx;

    [FixedAddressValueType]
    internal static b.dc cwz;

    [FixedAddressValueType]
    internal static b.dd cxb;

    [FixedAddressValueType]
    internal static b.de cxc;

    [FixedAddressValueType]
    internal static b.dg cxg;

    [FixedAddressValueType]
    internal static b.dh cxi;

    /// <summary>
    /// cxm is an unmanaged function pointer taking a void* and returning nothing. It is null until
    /// assigned, and calling it while still null faults.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void*, void> cxm;

    /// <summary>
    /// cxo takes a pointer and a uint and returns a pointer. Its parameters are unnamed, so
    /// argument order is the only contract.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void*, uint, void*> cxo;

    /// <summary>
    /// cxq maps a uint to a pointer. Like the other function-pointer fields, it must be assigned
    /// before it is invoked.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<uint, void*> cxq;

    /// <summary>
    /// cxs takes one sbyte pointer; the type alone does not state whether the string must be
    /// null-terminated.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<sbyte*, void> cxs;

    /// <summary>
    /// Each element-named field has its own type from b, so one cannot be assigned to another even
    /// if their layouts match. What each field holds is fixed by its type, not by its name.
    /// </summary>
    [FixedAddressValueType]
    internal static b.dl W3CAttrsFor_BASEFONT;

    [FixedAddressValueType]
    internal static b.dm W3CAttrsFor_Q;

    [FixedAddressValueType]
    internal static b.dn W3CAttrsFor_ISINDEX;

    [FixedAddressValueType]
    internal static b.dp W3CAttrsFor_SAMP;

    [FixedAddressValueType]
    internal static b.dq W3CAttrsFor_TT;

    [FixedAddressValueType]
    internal static b.dr W3CAttrsFor_TR;

    [FixedAddressValueType]
    internal static b.ds W3CAttrsFor_NOFRAMES;

    [FixedAddressValueType]
    internal static b.dt W3CAttrsFor_OPTION;

    [FixedAddressValueType]
    internal static b.du W3CAttrsFor_STYLE;

    [FixedAddressValueType]
    internal static b.dv W3CAttrsFor_ADDRESS;

    [FixedAddressValueType]
    internal static b.dw W3CAttrsFor_BDO;

    [FixedAddressValueType]
    internal static b.dx W3CAttrsFor_ABBR;

    [FixedAddressValueType]
    internal static b.dy W3CAttrsFor_SUB;

    [FixedAddressValueType]
    internal static b.dz W3CAttrsFor_HEAD;

    [FixedAddressValueType]
    internal static b.ea W3CAttrsFor_H6;

    [FixedAddressValueType]
    internal static b.eb W3CAttrsFor_CITE;

    [FixedAddressValueType]
    internal static b.ec W3CAttrsFor_SPAN;

    [FixedAddressValueType]
    internal static b.ed W3CAttrsFor_RTC;

    [FixedAddressValueType]
    internal static b.ee W3CAttrsFor_DD;

    [FixedAddressValueType]
    internal static b.ef W3CAttrsFor_FIELDSET;

    [FixedAddressValueType]
    internal static b.eg W3CAttrsFor_OL;

    [FixedAddressValueType]
    internal static b.eh W3CAttrsFor_CODE;

    [FixedAddressValueType]
    internal static b.ei W3CAttrsFor_H2;

    [FixedAddressValueType]
    internal static b.ej W3CAttrsFor_CENTER;

    [FixedAddressValueType]
    internal static b.ek W3CAttrsFor_STRIKE;

    [FixedAddressValueType]
    internal static b.el W3CAttrsFor_DIV;

    [FixedAddressValueType]
    internal static b.em W3CAttrsFor_RP;

    [FixedAddressValueType]
    internal static b.en W3CAttrsFor_TD;

    [FixedAddressValueType]
    internal static b.eo W3CAttrsFor_APPLET;

    [FixedAddressValueType]
    internal static b.ep W3CAttrsFor_OBJECT;

    [FixedAddressValueType]
    internal static b.eq W3CAttrsFor_BR;

    [FixedAddressValueType]
    internal static b.er W3CAttrsFor_LI;

    [FixedAddressValueType]
    internal static b.es W3CAttrsFor_PRE;

    [FixedAddressValueType]
    internal static b.et W3CAttrsFor_NEXTID;

    [FixedAddressValueType]
    internal static b.eu W3CAttrsFor_COLGROUP;

    [FixedAddressValueType]
    internal static b.ev W3CAttrsFor_FORM;

    [FixedAddressValueType]
    internal static b.ew W3CAttrsFor_I;

    [FixedAddressValueType]
    internal static b.ex W3CAttrsFor_OPTGROUP;

    [FixedAddressValueType]
    internal static b.ey W3CAttrsFor_RT;

    [FixedAddressValueType]
    internal static b.ez W3CAttrsFor_INS;

    [FixedAddressValueType]
    internal static b.fa W3CAttrsFor_LEGEND;

    [FixedAddressValueType]
    internal static b.fb W3CAttrsFor_TABLE;

    [FixedAddressValueType]
    internal static b.fc W3CAttrsFor_THEAD;

    [FixedAddressValueType]
    internal static b.fd W3CAttrsFor_PARAM;

    [FixedAddressValueType]
    internal static b.fe W3CAttrsFor_CAPTION;

    [FixedAddressValueType]
    internal static b.ff W3CAttrsFor_BLOCKQUOTE;

    [FixedAddressValueType]
    internal static b.fg W3CAttrsFor_STRONG;

    [FixedAddressValueType]
    internal static b.fh W3CAttrsFor_LABEL;

    [FixedAddressValueType]
    internal static b.fi W3CAttrsFor_IFRAME;

    [FixedAddressValueType]
    internal static b.fj W3CAttrsFor_XMP;

    [FixedAddressValueType]
    internal static b.fk W3CAttrsFor_RUBY;

    [FixedAddressValueType]
    internal static b.fl W3CAttrsFor_DFN;

    [FixedAddressValueType]
    internal static b.fm W3CAttrsFor_NOSCRIPT;

    [FixedAddressValueType]
    internal static b.fn W3CAttrsFor_DT;

    [FixedAddressValueType]
    internal static b.fo W3CAttrsFor_SUP;

    [FixedAddressValueType]
    internal static b.fq W3CAttrsFor_SMALL;

    [FixedAddressValueType]
    internal static b.fr W3CAttrsFor_SELECT;

    [FixedAddressValueType]
    internal static b.fs W3CAttrsFor_INPUT;

    [FixedAddressValueType]
    internal static b.ft W3CAttrsFor_UL;

    [FixedAddressValueType]
    internal static b.fu W3CAttrsFor_FONT;

    [FixedAddressValueType]
    internal static b.fv W3CAttrsFor_TBODY;

    [FixedAddressValueType]
    internal static b.fw W3CAttrsFor_MAP;

    [FixedAddressValueType]
    internal static b.fx W3CAttrsFor_ACRONYM;

    [FixedAddressValueType]
    internal static b.fy W3CAttrsFor_B;

    [FixedAddressValueType]
    internal static b.fz W3CAttrsFor_P;

    [FixedAddressValueType]
    internal static b.ga W3CAttrsFor_TH;

    [FixedAddressValueType]
    internal static b.gb W3CAttrsFor_MENU;

    [FixedAddressValueType]
    internal static b.gc W3CAttrsFor_PLAINTEXT;

    [FixedAddressValueType]
    internal static b.gd W3CAttrsFor_H1;

    [FixedAddressValueType]
    internal static b.ge W3CAttrsFor_HR;

    [FixedAddressValueType]
    internal static b.gf W3CAttrsFor_KBD;

    [FixedAddressValueType]
    internal static b.gg W3CAttrsFor_EM;

    [FixedAddressValueType]
    internal static b.gh W3CAttrsFor_H4;

    [FixedAddressValueType]
    internal static b.gi W3CAttrsFor_DEL;

    [FixedAddressValueType]
    internal static b.gj W3CAttrsFor_HTML;

    [FixedAddressValueType]
    internal static b.gk W3CAttrsFor_H3;

    [FixedAddressValueType]
    internal static b.gl W3CAttrsFor_A;

    [FixedAddressValueType]
    internal static b.gm W3CAttrsFor_LISTING;

    [FixedAddressValueType]
    internal static b.gn W3CAttrsFor_BUTTON;

    [FixedAddressValueType]
    internal static b.go W3CAttrsFor_BASE;

    [FixedAddressValueType]
    internal static b.gp W3CAttrsFor_RBC;

    [FixedAddressValueType]
    internal static b.gq W3CAttrsFor_META;

    [FixedAddressValueType]
    internal static b.gr W3CAttrsFor_LINK;

    [FixedAddressValueType]
    internal static b.gs W3CAttrsFor_H5;

    [FixedAddressValueType]
    internal static b.gt W3CAttrsFor_COL;

    [FixedAddressValueType]
    internal static b.gu W3CAttrsFor_RB;

    [FixedAddressValueType]
    internal static b.gv W3CAttrsFor_AREA;

    [FixedAddressValueType]
    internal static b.gw W3CAttrsFor_FRAMESET;

    [FixedAddressValueType]
    internal static b.gx W3CAttrsFor_S;

    [FixedAddressValueType]
    internal static b.gy W3CAttrsFor_SCRIPT;

    [FixedAddressValueType]
    internal static b.gz W3CAttrsFor_DIR;

    [FixedAddressValueType]
    internal static b.ha W3CAttrsFor_TEXTAREA;

    [FixedAddressValueType]
    internal static b.hb W3CAttrsFor_IMG;

    [FixedAddressValueType]
    internal static b.hc W3CAttrsFor_FRAME;

    [FixedAddressValueType]
    internal static b.hd W3CAttrsFor_TFOOT;

    [FixedAddressValueType]
    internal static b.he W3CAttrsFor_BODY;

    [FixedAddressValueType]
    internal static b.hf W3CAttrsFor_BIG;

    [FixedAddressValueType]
    internal static b.hg W3CAttrsFor_U;

    [FixedAddressValueType]
    internal static b.hh W3CAttrsFor_DL;

    [FixedAddressValueType]
    internal static b.hi W3CAttrsFor_TITLE;

    [FixedAddressValueType]
    internal static b.hj W3CAttrsFor_VAR;

    /// <summary>
    /// dkn and dko use the distinct types b.qn and b.qo.
    /// </summary>
    [FixedAddressValueType]
    internal static b.qn dkn;

    [FixedAddressValueType]
    internal static b.qo dko;

    [FixedAddressValueType]
    internal static b.bad etx;

    /// <summary>
    /// ewr is a uint starting at 0.
    /// </summary>
    [FixedAddressValueType]
    internal static uint ewr;

    /// <summary>
    /// ews, ewt and ewu share b.bcw but are three independent copies; writing one leaves the others
    /// unchanged.
    /// </summary>
    [FixedAddressValueType]
    internal static b.bcw ews;

    [FixedAddressValueType]
    internal static b.bcw ewt;

    [FixedAddressValueType]
    internal static b.bcw ewu;

    [FixedAddressValueType]
    internal static b.dd fbp;

    /// <summary>
    /// fbq and fbs share b.qp, just as fbu and fbw share b.qs.
    /// </summary>
    [FixedAddressValueType]
    internal static b.qp fbq;

    [FixedAddressValueType]
    internal static b.qp fbs;

    [FixedAddressValueType]
    internal static b.qs fbu;

    [FixedAddressValueType]
    internal static b.bhy fbv;

    [FixedAddressValueType]
    internal static b.qs fbw;

    [FixedAddressValueType]
    internal static b.bia fby;

    [FixedAddressValueType]
    internal static b.qr fbz;

    [FixedAddressValueType]
    internal static b.brx fmb;

    [FixedAddressValueType]
    internal static b.buq fou;

    [FixedAddressValueType]
    internal static b.bur fov;

    /// <summary>
    /// gfv, gfz, ggu and ghe share b.clo.
    /// </summary>
    [FixedAddressValueType]
    internal static b.clo gfv;

    [FixedAddressValueType]
    internal static b.clp gfx;

    [FixedAddressValueType]
    internal static b.clo gfz;

    /// <summary>
    /// b.clq is the most repeated type in this group; each field of that type is a separate value.
    /// </summary>
    [FixedAddressValueType]
    internal static b.clq ggb;

    [FixedAddressValueType]
    internal static b.clq ggd;

    [FixedAddressValueType]
    internal static b.clr ggf;

    /// <summary>
    /// ggh, ggl, ggn, ggr and ghf share b.cls.
    /// </summary>
    [FixedAddressValueType]
    internal static b.cls ggh;

    [FixedAddressValueType]
    internal static b.clt ggj;

    [FixedAddressValueType]
    internal static b.cls ggl;

    [FixedAddressValueType]
    internal static b.cls ggn;

    [FixedAddressValueType]
    internal static b.clq ggp;

    [FixedAddressValueType]
    internal static b.cls ggr;

    [FixedAddressValueType]
    internal static b.clq ggs;

    [FixedAddressValueType]
    internal static b.clo ggu;

    [FixedAddressValueType]
    internal static b.clq ggw;

    [FixedAddressValueType]
    internal static b.clq ggy;

    [FixedAddressValueType]
    internal static b.clq ggz;

    [FixedAddressValueType]
    internal static b.clq gha;

    [FixedAddressValueType]
    internal static b.clq ghc;

    [FixedAddressValueType]
    internal static b.clo ghe;

    [FixedAddressValueType]
    internal static b.cls ghf;

    [FixedAddressValueType]
    internal static b.clq ghk;

    [FixedAddressValueType]
    internal static b.clq ghl;

    /// <summary>
    /// Raw sbyte pointers like gjp start null and carry no length or owner. Whoever assigns one
    /// also decides how it is released: a block from strdup must go back through free, never
    /// delete.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe sbyte* gjp;

    [FixedAddressValueType]
    internal static unsafe sbyte* gjr;

    [FixedAddressValueType]
    internal static unsafe sbyte* gjs;

    [FixedAddressValueType]
    internal static unsafe sbyte* gju;

    [FixedAddressValueType]
    internal static unsafe sbyte* gjv;

    [FixedAddressValueType]
    internal static unsafe sbyte* gjw;

    /// <summary>
    /// gjy is a value of b.cnw placed among the pointer fields.
    /// </summary>
    [FixedAddressValueType]
    internal static b.cnw gjy;

    [FixedAddressValueType]
    internal static unsafe sbyte* gka;

    [FixedAddressValueType]
    internal static unsafe sbyte* gkb;

    [FixedAddressValueType]
    internal static unsafe sbyte* gkd;

    [FixedAddressValueType]
    internal static unsafe sbyte* gki;

    [FixedAddressValueType]
    internal static b.cnz gkn;

    /// <summary>
    /// gko and gkr are separate _StreamOut values; gkt and gkx below likewise share b.coc.
    /// </summary>
    [FixedAddressValueType]
    internal static _StreamOut gko;

    [FixedAddressValueType]
    internal static b.cob gkq;

    [FixedAddressValueType]
    internal static _StreamOut gkr;

    [FixedAddressValueType]
    internal static b.coc gkt;

    [FixedAddressValueType]
    internal static b.cod gkv;

    [FixedAddressValueType]
    internal static b.coc gkx;

    /// <summary>
    /// Reads of this field before any assignment see 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ReplacementCharEncoding;

    [FixedAddressValueType]
    internal static b.cru gor;

    /// <summary>
    /// gpa is another raw pointer that starts null.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe sbyte* gpa;

    [FixedAddressValueType]
    internal static b.cse gpe;

    [FixedAddressValueType]
    internal static b.csg gpg;

    /// <summary>
    /// Binds by decorated name, so the string must match the export character for character. A
    /// mismatch surfaces as EntryPointNotFoundException on the first call, not at load time. This
    /// overload forwards an inner exception as well as the message.
    /// </summary>
    [DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@P$AAVException@3@@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void hja(string message, Exception innerException);

    /// <summary>
    /// The message-only overload maps to its own export.
    /// </summary>
    [DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?ThrowModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVString@System@@@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void hja(string message);

    /// <summary>
    /// hjb takes and returns nothing. If msvcm80.dll is absent, the DllNotFoundException appears at
    /// the first call.
    /// </summary>
    [DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?DoDllLanguageSupportValidation@<CrtImplementationDetails>@@YAXXZ", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void hjb();

    /// <summary>
    /// Both parameters are Exception, so swapping innerException and nestedException compiles
    /// silently.
    /// </summary>
    [DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?ThrowNestedModuleLoadException@<CrtImplementationDetails>@@YAXP$AAVException@System@@0@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void hjc(Exception innerException, Exception nestedException);

    /// <summary>
    /// The marshaler hands native code a function pointer for the delegate, and that pointer works
    /// only while the delegate is alive. The caller must keep a reference to the handler for as
    /// long as native code may call it.
    /// </summary>
    [DllImport("msvcm80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?RegisterModuleUninitializer@<CrtImplementationDetails>@@YAXP$AAVEventHandler@System@@@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void hjd(EventHandler handler);

    /// <summary>
    /// The last step after DeactivateActCtx: drops the reference that CreateActCtxW returned. The
    /// handle must not be used afterwards.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "ReleaseActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ReleaseActCtx(void* actCtx);

    /// <summary>
    /// Takes the cookie from ActivateActCtx. Contexts must be deactivated on the same thread, in
    /// reverse order of activation; the call returns nonzero on success.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DeactivateActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int DeactivateActCtx(uint flags, uint cookie);

    /// <summary>
    /// Returns processor ticks since process start, or -1 if unavailable. Divide a difference of
    /// readings by CLOCKS_PER_SEC to get seconds: 2500 ticks at 1000 per second is 2.5 seconds.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "clock", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int clock();

    /// <summary>
    /// Adds the member displacement from the PMD. When the PMD's virtual-base offset is
    /// non-negative, it first adds an offset read through the virtual base table.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__AdjustPointer", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __AdjustPointer(void* pointer, PMD* displacements);

    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_inconsistency@@YAXXZ", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void _inconsistency();

    /// <summary>
    /// Returns nonzero when no other active frame still refers to the exception object, so it may
    /// be destroyed; zero means keep it.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_IsExceptionObjectToBeDestroyed", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _IsExceptionObjectToBeDestroyed(void* exceptionObject);

    /// <summary>
    /// Does not return; control passes to the terminate handler and then abort.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?terminate@@YAXXZ", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void terminate();

    /// <summary>
    /// size is counted in bytes as a uint; callers test the int result as a flag.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_ValidateRead@@YAHPBXI@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _ValidateRead(void* data, uint size);

    /// <summary>
    /// Pushes the context onto the calling thread's activation stack and writes a cookie. It
    /// returns nonzero on success, and the cookie must be kept for DeactivateActCtx.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "ActivateActCtx", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ActivateActCtx(void* actCtx, uint* cookie);

    /// <summary>
    /// The tagACTCTXW must have its cbSize set. Failure returns INVALID_HANDLE_VALUE, a pointer
    /// equal to -1, not null, so test for that value.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "CreateActCtxW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CreateActCtxW(tagACTCTXW* actCtx);

    /// <summary>
    /// A null name yields the handle of the process executable. The reference count is not raised,
    /// so nothing needs freeing; on failure, null is returned and SetLastError makes the code
    /// readable via Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "GetModuleHandleW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe HINSTANCE__* GetModuleHandleW(char* moduleName);

    /// <summary>
    /// Returns the current thread's runtime data block, which is valid only on that thread.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_getptd", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _tiddata* _getptd();

    /// <summary>
    /// Links frameInfo into the per-thread list for exceptionObject and returns it. Each call must
    /// be paired with _FindAndUnlinkFrame on the same thread, or the list keeps a pointer to a dead
    /// stack frame.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_CreateFrameInfo", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe FrameInfo* _CreateFrameInfo(FrameInfo* frameInfo, void* exceptionObject);

    /// <summary>
    /// Compares byte by byte as unsigned chars: "ab" against "ac" is negative and equal strings
    /// give 0. Both inputs must be null-terminated.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strcmp", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcmp(sbyte* string1, sbyte* string2);

    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "?_ValidateWrite@@YAHPAXI@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _ValidateWrite(void* data, uint size);

    /// <summary>
    /// Removes the frame that _CreateFrameInfo linked; frames are unlinked in reverse order of
    /// linking.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_FindAndUnlinkFrame", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _FindAndUnlinkFrame(FrameInfo* frameInfo);

    /// <summary>
    /// Copies count bytes even when the regions overlap. Moving 10 bytes from p to p+2 still copies
    /// the original bytes, and the call returns destination.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memmove", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* destination, void* source, uint count);

    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__FrameUnwindFilter", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

    /// <summary>
    /// Binds to the global operator delete, so it takes only blocks from operator new, never memory
    /// from malloc. Passing null does nothing.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "??3@YAXPAX@Z", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void delete(void* block);

    /// <summary>
    /// destinationSize counts the terminator, so copying "abc" needs at least 4 bytes. It returns 0
    /// on success; on a short buffer it empties destination and reports an error.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strcpy_s", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strcpy_s(sbyte* destination, uint destinationSize, sbyte* source);

    /// <summary>
    /// Writes the readable form of name into buffer, limited by bufferLength. flags choose which
    /// parts are shown, and the result is the buffer or null.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__unDNameHelper", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* __unDNameHelper(sbyte* buffer, sbyte* name, int bufferLength, ushort flags);

    /// <summary>
    /// The count excludes the terminator, so "abc" gives 3.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strlen", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* text);

    /// <summary>
    /// Returns null when the allocation fails. Release the block with free.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "malloc", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* malloc(uint size);

    /// <summary>
    /// Ignores null. It accepts only blocks from malloc, realloc or strdup.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "free", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* block);

    /// <summary>
    /// Reports an invalid parameter and ends the process; it does not return.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_invoke_watson", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _invoke_watson(char* expression, char* function, char* file, uint line, uint reserved);

    /// <summary>
    /// Skips leading whitespace and stops at the first non-digit, so "42abc" gives 42. "abc" gives
    /// 0, which cannot be told apart from "0".
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "atoi", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int atoi(sbyte* text);

    /// <summary>
    /// hje is bound to strstr. It returns a pointer to the first match inside text, or null when
    /// there is no match.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strstr", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* hje(sbyte* text, sbyte* substring);

    /// <summary>
    /// Runs the atexit handlers and flushes streams; it never returns.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "exit", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void exit(int status);

    /// <summary>
    /// On failure it returns null and leaves the old block valid, so assign the result to a
    /// temporary first. A null block behaves like malloc.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "realloc", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* realloc(void* block, uint size);

    /// <summary>
    /// Returns the standard stream array, where entry 0 is stdin, 1 is stdout and 2 is stderr.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "__iob_func", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* __iob_func();

    /// <summary>
    /// The argument must be EOF or 0–255. An sbyte above 127 arrives negative, so widen it through
    /// byte first.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "isdigit", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int isdigit(int character);

    /// <summary>
    /// The same range rule as isdigit applies; the result also depends on the current locale.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "isalpha", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int isalpha(int character);

    /// <summary>
    /// hjf is bound to strchr. Searching for 0 returns the position of the terminator; a missing
    /// character gives null.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "strchr", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* hjf(sbyte* text, int character);

    /// <summary>
    /// Reports a failed assertion with its message, file and line, all passed as wide strings.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_wassert", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _wassert(char* message, char* file, uint line);

    /// <summary>
    /// In the C locale this is true for space, tab, newline, vertical tab, form feed and carriage
    /// return.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "isspace", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int isspace(int character);

    /// <summary>
    /// Flushes and then closes the stream, returning 0 or EOF. The stream pointer is invalid
    /// afterwards.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fclose", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* stream);

    /// <summary>
    /// Returns a pointer into the runtime's environment copy, or null. The string must not be freed
    /// or modified.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "getenv", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* getenv(sbyte* name);

    /// <summary>
    /// Returns null on failure; each stream it opens needs one matching fclose.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fopen", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* path, sbyte* mode);

    /// <summary>
    /// mode 0 tests existence, 2 write, 4 read and 6 both. The call returns 0 when access is
    /// allowed and -1 otherwise.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_access", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _access(sbyte* path, int mode);

    /// <summary>
    /// The sign comes from the first differing byte compared as unsigned; a count of 0 gives 0.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "memcmp", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcmp(void* buffer1, void* buffer2, uint count);

    /// <summary>
    /// Returns a byte as 0–255, or EOF as -1. Keep the result as an int until it is checked, so a
    /// 0xFF byte is not mistaken for EOF.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fgetc", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fgetc(_iobuf* stream);

    /// <summary>
    /// Becomes nonzero only after a read has hit the end, so checking before reading does not
    /// predict the next fgetc.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "feof", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int feof(_iobuf* stream);

    /// <summary>
    /// Returns the character written, or EOF on failure.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fputc", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fputc(int character, _iobuf* stream);

    /// <summary>
    /// converted receives a count that includes the terminator; a return of 0 means success.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "wcstombs_s", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int wcstombs_s(uint* converted, sbyte* destination, uint destinationSize, char* source, uint count);

    /// <summary>
    /// The copy is allocated with malloc, so release it with free. Null means the allocation
    /// failed.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_strdup", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strdup(sbyte* text);

    /// <summary>
    /// Switching a descriptor to binary stops the translation of newline into carriage return plus
    /// newline. The call returns the previous mode or -1.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_setmode", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _setmode(int fd, int mode);

    /// <summary>
    /// Turns a stream into the descriptor that _setmode and _fstat64i32 expect.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_fileno", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _fileno(_iobuf* stream);

    /// <summary>
    /// A null times pointer sets both stamps to the current time. It returns 0 on success or -1.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_utime64", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _utime64(sbyte* path, __utimbuf64* times);

    /// <summary>
    /// A null stream flushes every output stream; the result is 0 or EOF.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "fflush", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fflush(_iobuf* stream);

    /// <summary>
    /// Fills in 64-bit times but only a 32-bit size, and returns 0 on success or -1.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_fstat64i32", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _fstat64i32(int fd, _stat64i32* buffer);

    /// <summary>
    /// Writes at most count bytes and returns a negative value when the output does not fit,
    /// leaving the buffer without a terminator. With count 4, formatting "hello" leaves "hell"
    /// unterminated and returns -1. The ArgIterator carries the variable arguments.
    /// </summary>
    [DllImport("MSVCR80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "_vsnprintf", SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _vsnprintf(sbyte* buffer, uint count, sbyte* format, ArgIterator arguments);
}
