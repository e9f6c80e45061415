// Stand-in for the C/C++ runtime and library (Microsoft's runtime, not to be had here) that
// Module1 was compiled with: its globals, the module start, the heap, and the library members
// that Module1 calls, written from those callers.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
    internal static int ava;
    internal static int auy;
    internal static int auu;
    internal static int aui;
    internal static int aug;
    internal static int aue;
    internal static bool auc;
    internal static bool aua;
    internal static bool aty;
    internal static vc_attributes.YesNoMaybe Yes;
    internal static vc_attributes.YesNoMaybe No;
    internal static vc_attributes.YesNoMaybe Maybe;
    internal static vc_attributes.AccessType NoAccess;
    internal static vc_attributes.AccessType Read;
    internal static vc_attributes.AccessType Write;
    internal static vc_attributes.AccessType ReadWrite;
    internal static double Infinity;
    internal static double InfinityCopy;
    // The position a failed seek reports.
    internal static long BadOffset = -1L;

    /// <summary>
    /// The module start: the runtime ran the initializers once, in file order, before main.
    /// </summary>
    static Module1()
    {
        Module1.InitializeAva();
        Module1.InitializeAuy();
        Module1.InitializeAuu();
        Module1.InitializeAui();
        Module1.InitializeAug();
        Module1.InitializeAue();
        Module1.InitializeAuc();
        Module1.InitializeAua();
        Module1.InitializeAty();
        Module1.InitializeYes();
        Module1.InitializeNo();
        Module1.InitializeMaybe();
        Module1.InitializeNoAccess();
        Module1.InitializeRead();
        Module1.InitializeWrite();
        Module1.InitializeReadWrite();
        Module1.InitializeInfinity();
        Module1.CopyInfinity();
    }

    [DllImport("libc", EntryPoint = "mmap")]
    private static extern IntPtr _Mmap(IntPtr _Addr, UIntPtr _Length, int _Prot, int _Flags, int _Fd, IntPtr _Offset);

    [DllImport("libc", EntryPoint = "munmap")]
    private static extern int _Munmap(IntPtr _Addr, UIntPtr _Length);

    private static readonly object _RuntimeLock = new object();
    private static long _HeapHint = 0x10000000L;

    /// <summary>
    /// Module1 keeps heap pointers in 32-bit fields, so every block is mapped below 2 GB. The
    /// mapped length is kept in a 16-byte header before the block.
    /// </summary>
    internal static unsafe void* malloc(uint _Size)
    {
        long _Length = ((long)_Size + 16L + Environment.SystemPageSize - 1L) & ~(long)(Environment.SystemPageSize - 1);
        lock (Module1._RuntimeLock)
        {
            while (Module1._HeapHint + _Length <= 0x80000000L)
            {
                // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS
                long _P = (long)Module1._Mmap((IntPtr)Module1._HeapHint, (UIntPtr)(ulong)_Length, 3, 0x22, -1, IntPtr.Zero);
                if (_P == -1L)
                {
                    return null;
                }
                if (_P + _Length <= 0x80000000L)
                {
                    Module1._HeapHint = _P + _Length;
                    *((long*)_P) = _Length;
                    return (byte*)_P + 16;
                }
                // The hint was taken: the kernel put the block elsewhere, so try further on.
                Module1._Munmap((IntPtr)_P, (UIntPtr)(ulong)_Length);
                Module1._HeapHint += 0x1000000L;
            }
        }
        return null;
    }

    internal static unsafe void free(void* _Block)
    {
        if (_Block != null)
        {
            byte* _P = (byte*)_Block - 16;
            Module1._Munmap((IntPtr)_P, (UIntPtr)(ulong)(*((long*)_P)));
        }
    }

    internal static unsafe void delete(void* _Block)
    {
        Module1.free(_Block);
    }

    internal static unsafe void DeleteArray(int _Block)
    {
        Module1.free((void*)_Block);
    }

    internal static unsafe void* memmove(void* _Dest, void* _Src, uint _Count)
    {
        byte* _D = (byte*)_Dest;
        byte* _S = (byte*)_Src;
        if (_D > _S && _D < _S + _Count)
        {
            // Towards a higher address over the source: copy from the end.
            while (_Count-- > 0u)
            {
                _D[_Count] = _S[_Count];
            }
        }
        else
        {
            for (uint _I = 0u; _I < _Count; _I++)
            {
                _D[_I] = _S[_I];
            }
        }
        return _Dest;
    }

    /// <summary>
    /// Returns 0, or ERANGE (34) with an empty destination when the string and its terminator do
    /// not fit in _Size bytes.
    /// </summary>
    internal static unsafe int strcpy_s(sbyte* _Dest, uint _Size, sbyte* _Src)
    {
        for (uint _I = 0u; _I < _Size; _I++)
        {
            if ((_Dest[_I] = _Src[_I]) == 0)
            {
                return 0;
            }
        }
        if (_Size != 0u)
        {
            *_Dest = 0;
        }
        return 34;
    }

    internal static double ldexp(double _X, int _Exp)
    {
        return _X * Math.Pow(2.0d, _Exp);
    }

    internal static double _Pow_int(double _X, int _Y)
    {
        uint _N = _Y < 0 ? (uint)(-(long)_Y) : (uint)_Y;
        double _Ans = 1.0d;
        while (_N != 0u)
        {
            if ((_N & 1u) != 0u)
            {
                _Ans = _Ans * _X;
            }
            _N = _N >> 1;
            _X = _X * _X;
        }
        return _Y < 0 ? 1.0d / _Ans : _Ans;
    }

    // Static fields are the application domain's own, so each domain keeps its own list.
    private static List<IntPtr> _ExitFunctions;

    /// <summary>
    /// The registered functions run, last registered first, when the application domain ends.
    /// </summary>
    internal static unsafe int _atexit_m_appdomain(delegate*<void> _Function)
    {
        lock (Module1._RuntimeLock)
        {
            if (Module1._ExitFunctions == null)
            {
                Module1._ExitFunctions = new List<IntPtr>();
                if (AppDomain.CurrentDomain.IsDefaultAppDomain())
                {
                    AppDomain.CurrentDomain.ProcessExit += Module1._RunExitFunctions;
                }
                else
                {
                    AppDomain.CurrentDomain.DomainUnload += Module1._RunExitFunctions;
                }
            }
            Module1._ExitFunctions.Add((IntPtr)_Function);
        }
        return 0;
    }

    private static unsafe void _RunExitFunctions(object _Sender, EventArgs _E)
    {
        for (int _I = Module1._ExitFunctions.Count - 1; _I >= 0; _I--)
        {
            ((delegate*<void>)Module1._ExitFunctions[_I])();
        }
    }

    internal static unsafe void __ExceptionPtrCopy(void* _Dest, void* _Src)
    {
        *((std._Exception_ptr*)_Dest) = *((std._Exception_ptr*)_Src);
    }

    internal static unsafe void _Mtxinit(std._Mutex* _Mtx)
    {
        *((int*)_Mtx) = 0;
        *((int*)((byte*)_Mtx + 4)) = 0;
    }

    internal static unsafe void _Mtxlock(std._Mutex* _Mtx)
    {
        int _Me = Thread.CurrentThread.ManagedThreadId;
        if (Volatile.Read(ref *((int*)_Mtx)) != _Me)
        {
            while (Interlocked.CompareExchange(ref *((int*)_Mtx), _Me, 0) != 0)
            {
                Thread.Yield();
            }
        }
        *((int*)((byte*)_Mtx + 4)) += 1;
    }

    internal static unsafe void _Mtxunlock(std._Mutex* _Mtx)
    {
        if ((*((int*)((byte*)_Mtx + 4)) -= 1) == 0)
        {
            Volatile.Write(ref *((int*)_Mtx), 0);
        }
    }

    // The runtime's global locks, one for each kind.
    private static readonly object[] _GlobalLocks = Array.ConvertAll(new object[8], _Unused => new object());

    internal static void _Lockit_ctor(int _Kind)
    {
        Monitor.Enter(Module1._GlobalLocks[_Kind]);
    }

    internal static void _Lockit_dtor(int _Kind)
    {
        Monitor.Exit(Module1._GlobalLocks[_Kind]);
    }

    // Case changes and classes of the C locale.
    internal static unsafe int _Tolower(int _Ch, _Ctypevec* _Ctype)
    {
        return _Ch >= 'A' && _Ch <= 'Z' ? _Ch + 32 : _Ch;
    }

    internal static unsafe int _Toupper(int _Ch, _Ctypevec* _Ctype)
    {
        return _Ch >= 'a' && _Ch <= 'z' ? _Ch - 32 : _Ch;
    }

    internal static unsafe char _Towlower(char _Ch, _Ctypevec* _Ctype)
    {
        return (char)Module1._Tolower(_Ch, _Ctype);
    }

    internal static unsafe char _Towupper(char _Ch, _Ctypevec* _Ctype)
    {
        return (char)Module1._Toupper(_Ch, _Ctype);
    }

    /// <summary>
    /// The C library's class bits: upper 0x1, lower 0x2, digit 0x4, space 0x8, punct 0x10, control
    /// 0x20, blank 0x40, hex digit 0x80, alpha 0x100.
    /// </summary>
    internal static unsafe short _Getwctype(char _Ch, _Ctypevec* _Ctype)
    {
        int _Mask = 0;
        if (char.IsUpper(_Ch)) _Mask |= 0x1;
        if (char.IsLower(_Ch)) _Mask |= 0x2;
        if (char.IsDigit(_Ch)) _Mask |= 0x4;
        if (char.IsWhiteSpace(_Ch)) _Mask |= 0x8;
        if (char.IsPunctuation(_Ch) || char.IsSymbol(_Ch)) _Mask |= 0x10;
        if (char.IsControl(_Ch)) _Mask |= 0x20;
        if (_Ch == ' ' || _Ch == '\t') _Mask |= 0x40;
        if (Uri.IsHexDigit(_Ch)) _Mask |= 0x80;
        if (char.IsLetter(_Ch)) _Mask |= 0x100;
        return (short)_Mask;
    }

    internal static unsafe char* _Getwctypes(char* _First, char* _Last, short* _Dest, _Ctypevec* _Ctype)
    {
        for (; _First != _Last; _First++, _Dest++)
        {
            *_Dest = Module1._Getwctype(*_First, _Ctype);
        }
        return _Last;
    }

    internal static unsafe void MultiplyComplexBase(std._Complex_base_double* _Left, std.complex_double* _Right)
    {
        double* _L = (double*)_Left;
        double* _R = (double*)_Right;
        double _Real = _L[0] * _R[0] - _L[1] * _R[1];
        _L[1] = _L[0] * _R[1] + _L[1] * _R[0];
        _L[0] = _Real;
    }

    /// <summary>
    /// Yarn assignment: frees the old string, then keeps a malloc'd copy of the new one, or none
    /// for null.
    /// </summary>
    internal static unsafe void AssignYarn(std._Yarn_char* _This, sbyte* _Right)
    {
        Module1.TidyYarn(_This);
        if (_Right != null)
        {
            uint _Size = 1u;
            while (_Right[_Size - 1u] != 0)
            {
                _Size++;
            }
            void* _P = Module1.malloc(_Size);
            if (_P == null)
            {
                throw new OutOfMemoryException();
            }
            *((int*)_This) = (int)Module1.memmove(_P, _Right, _Size);
        }
    }

    /// <summary>
    /// Wide string assignment of _Count chars at most of _Right, from _Pos on. A capacity of 8 or
    /// more keeps the chars on the heap, the whole pointer written at 0.
    /// </summary>
    internal static unsafe void AssignWideString(std.wstring* _This, std.wstring* _Right, uint _Pos, uint _Count)
    {
        uint _Size = Module1.WideStringSize(_Right);
        if (_Pos > _Size)
        {
            throw new ArgumentOutOfRangeException("_Pos", "invalid string position");
        }
        uint _Num = Math.Min(_Count, _Size - _Pos);
        char* _Src = 8u <= *((uint*)((byte*)_Right + 20)) ? *((char**)_Right) : (char*)_Right;
        // The one caller, CopyWideString, resets the target to the empty inline state first.
        if (*((uint*)((byte*)_This + 20)) < _Num)
        {
            char* _P = (char*)Module1.malloc(((_Num | 7u) + 1u) << 1);
            if (_P == null)
            {
                throw new OutOfMemoryException();
            }
            *((char**)_This) = _P;
            *((uint*)((byte*)_This + 20)) = _Num | 7u;
        }
        char* _Dest = 8u <= *((uint*)((byte*)_This + 20)) ? *((char**)_This) : (char*)_This;
        Module1.memmove(_Dest, _Src + _Pos, _Num << 1);
        Module1.WideStringEos(_This, _Num);
    }
}
