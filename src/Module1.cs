/*
 * Gathers static helpers of several kinds. Some are one-time initializers that set shared Module1
 * fields. Some are thin wrappers that forward to native runtime routines such as mutex, atexit,
 * memmove, malloc and free. Others read and write fields of native library objects (exceptions,
 * locales, ctype tables, error codes, complex numbers, wide strings, stream buffers) at fixed byte
 * offsets, storing pointers as 32-bit ints. A group of numeric functions computes daily curves, a
 * power-of-ten quadratic, radii chosen by an integer code and a normal density. Main starts the
 * Windows Forms application.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Each initializer writes exactly one Module1 static field and touches nothing else, so
    /// calling one again just stores the same value again.
    /// </summary>
    internal static void InitializeAva()
    {
        Module1.ava = 0;
    }

    internal static void InitializeAuy()
    {
        Module1.auy = 0;
    }

    internal static void InitializeAuu()
    {
        Module1.auu = 0;
    }

    internal static void InitializeAui()
    {
        Module1.aui = 0; 
    }

    internal static void InitializeAug()
    {
        Module1.aug = 0; 
    }

    internal static void InitializeAue()
    {
        Module1.aue = 0; 
    }

    /// <summary>
    /// The three boolean fields start out false.
    /// </summary>
    internal static void InitializeAuc()
    {
        Module1.auc = false;
    }

    internal static void InitializeAua()
    {
        Module1.aua = false; 
    }

    internal static void InitializeAty()
    {
        Module1.aty = false;
    }

    /// <summary>
    /// These fields hold the YesNoMaybe members, so other code can compare against Module1 fields
    /// instead of naming the enum.
    /// </summary>
    internal static void InitializeYes()
    {
        Module1.Yes = vc_attributes.YesNoMaybe.Yes; 
    }

    internal static void InitializeNo()
    {
        Module1.No = vc_attributes.YesNoMaybe.No; 
    }

    internal static void InitializeMaybe()
    {
        Module1.Maybe = vc_attributes.YesNoMaybe.Maybe; 
    }

    /// <summary>
    /// The AccessType members are mirrored into Module1 fields in the same way.
    /// </summary>
    internal static void InitializeNoAccess()
    {
        Module1.NoAccess = vc_attributes.AccessType.NoAccess;
    }

    internal static void InitializeRead()
    {
        Module1.Read = vc_attributes.AccessType.Read; 
    }

    internal static void InitializeWrite()
    {
        Module1.Write = vc_attributes.AccessType.Write; 
    }

    internal static void InitializeReadWrite()
    {
        Module1.ReadWrite = vc_attributes.AccessType.ReadWrite; 
    }

    /// <summary>
    /// These three wrappers pass the same _Mutex pointer straight to the native routines and add no
    /// checks. A mutex should be set up with MutexSetup before MutexLock is used on it.
    /// </summary>
    internal static unsafe void MutexSetup(std._Mutex* _Mtx)
    {
        Module1._Mtxinit(_Mtx);
    }

    internal static unsafe void MutexLock(std._Mutex* _Mtx)
    {
        Module1._Mtxlock(_Mtx);
    }

    internal static unsafe void MutexUnlock(std._Mutex* _Mtx)
    {
        Module1._Mtxunlock(_Mtx);
    }

    internal static void InitializeInfinity()
    {
        Module1.Infinity = double.PositiveInfinity; 
    }

    /// <summary>
    /// Must run after InitializeInfinity; otherwise InfinityCopy gets the default 0 instead of
    /// infinity.
    /// </summary>
    internal static void CopyInfinity()
    {
        Module1.InfinityCopy = Module1.Infinity; 
    }

    /// <summary>
    /// Math.Abs returns a NaN argument unchanged and maps -0.0 to 0.0.
    /// </summary>
    internal static double abs(double _X)
    {
        return Math.Abs(_X);
    }

    /// <summary>
    /// The exponent stays an int and goes to _Pow_int rather than through Math.Pow.
    /// </summary>
    internal static double pow(double _X, int _Y)
    {
        return Module1._Pow_int(_X, _Y);
    }

    /// <summary>
    /// _atexit_m and atexit both register through _atexit_m_appdomain, so the two names behave
    /// identically and return whatever that routine reports.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int _atexit_m(delegate*<void> _Function)
    {
        return Module1._atexit_m_appdomain(_Function);
    }

    [System.Security.SecurityCritical]
    internal static unsafe int atexit(delegate*<void> _Function)
    {
        return Module1._atexit_m_appdomain(_Function);
    }

    /// <summary>
    /// The exception layout is a message pointer stored as a 32-bit int at offset 4 and an
    /// ownership byte at offset 8. Assignment releases this object's owned buffer and clears both
    /// fields. An owning source then gets a fresh copy, while a non-owning source only shares its
    /// pointer. Returns _This so assignments can chain.
    /// </summary>
    internal static unsafe std.exception* AssignException(std.exception* _This, std.exception* _Rhs)
    {
        // Skipping self-assignment matters: otherwise the free below would release the very buffer
        // that is about to be copied from _Rhs.
        if (_This!=_Rhs)
        {
            // Only a buffer flagged as owned is freed; a pointer with flag 0 belongs to someone
            // else.
            if(*((byte*)_This+8) != 0)
            {
                Module1.free((void*)*((int*)((byte*)_This+4)));
            }
            *((int*)((byte*)_This+4)) = 0;
            *((sbyte*)((byte*)_This+8)) = 0;
            // A deep copy from an owning source lets each object free its own buffer later without
            // freeing the other's.
            if (*((byte*)_Rhs + 8) != 0)
            {
                Module1.CopyExceptionMessage(_This, (sbyte*)*((int*)((byte*)_Rhs + 4)));
            }
            else
            {
                *((int*)((byte*)_This + 4)) = *((int*)((byte*)_Rhs + 4));
            }
        }
        return _This;
    }

    /// <summary>
    /// Measures the message up to its terminator, allocates length plus one bytes, copies with
    /// strcpy_s and marks the object as owner. For "abc", _S stops three bytes in, so _Newsize is
    /// 4. A null message changes nothing, so the caller's cleared fields remain.
    /// </summary>
    internal static unsafe void CopyExceptionMessage(std.exception* _This, sbyte* _Message)
    {
        if (_Message != null)
        {
            sbyte* _S;
            _S = _Message;
            // This guard is needed because the do-while always steps once before testing. For an
            // empty string it is skipped, _S stays at _Message and _Newsize becomes 1.
            if (*_Message != 0)
            {
                do
                {
                    _S++;
                }
                while (*_S != 0);
            }
            uint _Newsize;
            void* _P;
            _Newsize = (uint)(_S - _Message) + 1;
            _P = Module1.malloc(_Newsize);
            *((int*)((byte*)_This+4)) = (int)_P;
            if (_P != null)
            {
                Module1.strcpy_s((sbyte*)_P, _Newsize, _Message);
                *((sbyte*)((byte*)_This + 8)) = 1;
            }
        }
    }

    /// <summary>
    /// Frees only an owned buffer, then leaves the object empty and non-owning. A second call
    /// therefore frees nothing.
    /// </summary>
    internal static unsafe void TidyException(std.exception* _This)
    {
        if (*((byte*)_This+8) != 0)
        {
            Module1.free((void*)*((int*)((byte*)_This + 4)));
        }
        *((int*)((byte*)_This + 4)) = 0;
        *((sbyte*)((byte*)_This+8)) = 0;
    }

    /// <summary>
    /// The copy is done entirely by __ExceptionPtrCopy, and the target pointer comes back for
    /// chaining.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Exception_ptr* AssignExceptionPtr(std._Exception_ptr* _This, std._Exception_ptr* _Rhs)
    {
        Module1.__ExceptionPtrCopy((void*)_This, (void*)_Rhs);
        return _This;
    }

    /// <summary>
    /// _N counts 16-bit chars and memmove counts bytes, so the shift doubles it: 5 chars become 10
    /// bytes. memmove allows the ranges to overlap.
    /// </summary>
    internal static unsafe char* wmemmove(char* _S1, char* _S2, uint _N)
    {
        return (char*)(memmove(_S1, _S2, _N << 1));
    }

    /// <summary>
    /// Same char-to-byte doubling as wmemmove.
    /// </summary>
    internal static unsafe char* MoveChars(char* _First1, char* _First2, uint _Count)
    {
        return (char*)(memmove(_First1, _First2, _Count << 1));
    }

    /// <summary>
    /// Copies one 16-bit code unit by reading and writing it as a short.
    /// </summary>
    internal static unsafe void AssignChar(char* _Left, char* _Right)
    {
        *((short*)_Left) = *((short*)_Right); 
    }

    /// <summary>
    /// These wide-character traits convert between char and ushort by plain reinterpretation; no
    /// value changes.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static unsafe char WideToCharType(ushort* _Meta)
    {
        return (char)(*_Meta); 
    }

    internal static unsafe ushort WideToIntType(char* _Ch)
    {
        return *_Ch; 
    }

    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WideEqIntType(ushort* _Left, ushort* _Right)
    {
        return *_Left == *_Right; 
    }

    /// <summary>
    /// ushort.MaxValue is the end-of-file marker, so that code unit cannot be told apart from end of
    /// file by value.
    /// </summary>
    internal static ushort WideEof()
    {
        return ushort.MaxValue; 
    }

    /// <summary>
    /// The ushort traits mirror the wide ones and use the same end-of-file value, ushort.MaxValue.
    /// </summary>
    internal static unsafe ushort UShortToCharType(ushort* _Meta)
    {
        return *_Meta; 
    }

    internal static unsafe ushort UShortToIntType(ushort* _Ch)
    {
        return *_Ch; 
    }

    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UShortEqIntType(ushort* _Left, ushort* _Right)
    {
        return *_Left == *_Right; 
    }

    internal static ushort UShortEof()
    {
        return ushort.MaxValue; 
    }

    /// <summary>
    /// Keeps only the low 8 bits as a signed byte. For example, 200 becomes -56.
    /// </summary>
    internal static unsafe sbyte NarrowToCharType(int* _Meta)
    {
        return ((sbyte)(*_Meta)); 
    }

    /// <summary>
    /// Going through byte makes the result 0..255, so -56 comes back as 200 and no character ever
    /// equals NarrowEof.
    /// </summary>
    internal static unsafe int NarrowToIntType(sbyte* _Ch)
    {
        return ((byte)(*_Ch));
    }

    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool NarrowEqIntType(int* _Left, int* _Right)
    {
        return *_Left == *_Right; 
    }

    /// <summary>
    /// -1 lies outside the 0..255 range that NarrowToIntType yields, so narrow end-of-file is
    /// always distinct from every character.
    /// </summary>
    internal static int NarrowEof()
    {
        return -1; 
    }

    /// <summary>
    /// Ignores the source and zeroes the first 32-bit field of the target, so an assigned container
    /// does not take the source's value there.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Container_base12* AssignContainerBase(std._Container_base12* _This, std._Container_base12* __unnamed001)
    {
        *((int*)_This) = 0; 
        return _This; 
    }

    /// <summary>
    /// Copies the parent's first 32-bit field into the iterator. A null parent leaves the iterator
    /// untouched.
    /// </summary>
    internal static unsafe void AdoptContainer(std._Iterator_base12* _This, std._Container_base12* _Parent)
    {
        if (_Parent != null)
        {
            *((int*)_This) = *((int*)_Parent);
        }
    }

    /// <summary>
    /// Copies nothing and only returns the target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.dp* AssignDpState(std.dp* _This, std.dp* __unnamed001)
    {
        return _This; 
    }

    /// <summary>
    /// Moves the 32-bit field at offset 0 and zeroes it in the source, so only one object holds the
    /// value afterwards. MoveConstructTimevec does the same.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std._Timevec* MoveAssignTimevec(std._Timevec* _This, std._Timevec* _Right)
    {
        *((int*)_This) = *((int*)_Right);
        *((int*)_Right) = 0;
        return _This;
    }

    internal static unsafe std._Timevec* MoveConstructTimevec(std._Timevec* _This, std._Timevec* _Right)
    {
        *((int*)_This) = *((int*)_Right);
        *((int*)_Right) = 0;
        return _This; 
    }

    /// <summary>
    /// Adds one to the reference count at offset 4 while holding the lock taken by _Lockit_ctor.
    /// </summary>
    internal static unsafe void IncrementFacetRef(std.locale.facet* _Facptr)
    {
      uint _Refs;
      int _Lock;
      bool _Locked = false;
      _Lock = 0;
      // The lock is taken inside a finally block of an empty try. This keeps the lock call and the
      // setting of _Locked from being split by an asynchronous abort, so the outer finally knows
      // whether to unlock.
      System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {}
        finally
        {
          Module1._Lockit_ctor(_Lock);
          _Locked = true;
        }
        // The count is read as int and treated as unsigned.
        _Refs = (uint)(*((int*)((byte*)_Facptr+4)));
        // The count stops at uint.MaxValue instead of wrapping to 0.
        if (_Refs < uint.MaxValue)
        {
          *((int*)((byte*)_Facptr+4)) = (int)(_Refs + 1);
        }
      }
      finally
      {
        // Releases the lock only if _Lockit_ctor actually ran.
        if (_Locked)
        {
          Module1._Lockit_dtor(_Lock);
        }
      }
    }

    /// <summary>
    /// Shares the facet pointer of _Right and raises its reference count, so both locales hold a
    /// counted reference.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.locale* CopyLocale(std.locale* _This, std.locale* _Right)
    {
      std.locale.facet* _Ptr;
      _Ptr = *((std.locale.facet**)_Right);
      *((std.locale.facet**)_This) = _Ptr;
      Module1.IncrementFacetRef(_Ptr);
      return _This; 
    }

    /// <summary>
    /// Narrow codecvt reports no conversion, at most one byte per character and an encoding value
    /// of 1.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* _This)
    {
        return true; 
    }

    internal static unsafe int CodecvtMaxLength(std.codecvt_base* _This)
    {
        return 1; 
    }

    internal static unsafe int CodecvtEncoding(std.codecvt_base* _This)
    {
        return 1; 
    }

    /// <summary>
    /// The wchar_t and ushort codecvts report that conversion is needed and allow up to 5 bytes per
    /// character.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WideCodecvtAlwaysNoconv(std.codecvt_wchar_t* _This)
    {
        return false; 
    }

    internal static unsafe int WideCodecvtMaxLength(std.codecvt_wchar_t* _This)
    {
        return 5; 
    }

    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UShortCodecvtAlwaysNoconv(std.codecvt_ushort* _This)
    {
        return false; 
    }

    internal static unsafe int UShortCodecvtMaxLength(std.codecvt_ushort* _This)
    {
        return 5; 
    }

    /// <summary>
    /// The value at offset 20 chooses the release. Positive frees the table at offset 16 with free,
    /// negative passes it to DeleteArray, and zero releases nothing.
    /// </summary>
    internal static unsafe void TidyCtype(std.ctype_char* _This)
    {
        int _DeleteFlag; 
        _DeleteFlag = *((int*)((byte*)_This+20));
        if (0 < _DeleteFlag)
        {
            Module1.free((void*)*((int*)((byte*)_This+16)));
        }
        else if (_DeleteFlag < 0)
        {
            Module1.DeleteArray(*((int*)((byte*)_This+16)));
        }
    }

    /// <summary>
    /// The sbyte goes through byte so negative values index as 128..255, for example -56 becomes
    /// 200. The ctype table used is the one at offset 8 of the facet.
    /// </summary>
    internal static unsafe sbyte CtypeToLower(std.ctype_char* _This, sbyte _Ch)
    {
        return (sbyte)Module1._Tolower((byte)_Ch, (_Ctypevec*)((byte*)_This+8));
    }

    /// <summary>
    /// Converts [_First, _Last) in place and returns the end pointer. For an empty range, _First
    /// comes back unchanged.
    /// </summary>
    internal static unsafe sbyte* CtypeToLower(std.ctype_char* _This, sbyte* _First, sbyte* _Last)
    {
        if (_First != _Last)
        {
          _Ctypevec* _Ptr;
          _Ptr = (_Ctypevec*)((byte*)_This+8);
          do
          {
            *_First = (sbyte)Module1._Tolower((byte)(*_First), _Ptr);
            _First++;
          }
          while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Upper-case counterpart, with the same byte conversion and table at offset 8.
    /// </summary>
    internal static unsafe sbyte CtypeToUpper(std.ctype_char* _This, sbyte _Ch)
    {
        return (sbyte)Module1._Toupper((byte)_Ch, (_Ctypevec*)((byte*)_This+8));
    }

    /// <summary>
    /// Same in-place loop as the lower-case range version.
    /// </summary>
    internal static unsafe sbyte* CtypeToUpper(std.ctype_char* _This, sbyte* _First, sbyte* _Last)
    {
        if (_First != _Last)
        {
          _Ctypevec* _Ptr;
          _Ptr = (_Ctypevec*)((byte*)_This+8);
          do
          {
            *_First = (sbyte)Module1._Toupper((byte)(*_First), _Ptr);
            _First++;
          }
          while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Widen returns the byte unchanged. Narrow also returns its input and never uses the default
    /// character.
    /// </summary>
    internal static unsafe sbyte CtypeWiden(std.ctype_char* _This, sbyte _Byte)
    {
        return _Byte; 
    }

    internal static unsafe sbyte CtypeNarrow(std.ctype_char* _This, sbyte _Ch, sbyte __unnamed001)
    {
        return _Ch; 
    }

    /// <summary>
    /// True when any bit of _Maskval is set in the character's classification from the table at
    /// offset 8, so a mask of two classes matches either one.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool WideCtypeIs(std.ctype_wchar_t* _This, short _Maskval, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        return (Module1._Getwctype(_Ch, (_Ctypevec*)((byte*)_This + 8)) & _Maskval) != 0; 
    }

    /// <summary>
    /// Writes one classification mask per character into _Dest and returns what _Getwctypes
    /// returns.
    /// </summary>
    internal static unsafe char* WideCtypeIs(std.ctype_wchar_t* _This, char* _First, char* _Last, short* _Dest)
    {
        return Module1._Getwctypes(_First, _Last, _Dest, (_Ctypevec*)((byte*)_This+8)); 
    }

    /// <summary>
    /// Single wide characters go through _Towlower with the table at offset 8.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static unsafe char WideCtypeToLower(std.ctype_wchar_t* _This, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        return Module1._Towlower(_Ch, (_Ctypevec*)((byte*)_This+8)); 
    }

    /// <summary>
    /// In-place range conversion; returns _Last, or _First unchanged if the range is empty.
    /// </summary>
    internal static unsafe char* WideCtypeToLower(std.ctype_wchar_t* _This, char* _First, char* _Last)
    {
        if (_First != _Last)
        {
          _Ctypevec* _Ptr;
          _Ptr = (_Ctypevec*)((byte*)_This+8);
          do
          {
            *_First = Module1._Towlower(*_First, _Ptr);
            _First++;
          }
          while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Upper-case counterpart for a single wide character.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)]
    internal static unsafe char WideCtypeToUpper(std.ctype_wchar_t* _This, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char _Ch)
    {
        return Module1._Towupper(_Ch, (_Ctypevec*)((byte*)_This + 8));
    }

    /// <summary>
    /// In-place upper-case range loop, with the same return rule as the lower-case one.
    /// </summary>
    internal static unsafe char* WideCtypeToUpper(std.ctype_wchar_t* _This, char* _First, char* _Last)
    {
        if (_First != _Last)
        {
          _Ctypevec* _Ptr;
          _Ptr = (_Ctypevec*)((byte*)_This+8);
          do
          {
            *_First = Module1._Towupper(*_First, _Ptr);
            _First++;
          }
          while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// The ushort ctype variants reinterpret ushort as char and reuse the wide routines, so both
    /// types classify identically.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool UShortCtypeIs(std.ctype_ushort* _This, short _Maskval, ushort _Ch)
    {
        return (Module1._Getwctype((char)_Ch, (_Ctypevec*)((byte*)_This + 8)) & _Maskval) != 0; 
    }

    internal static unsafe ushort* UShortCtypeIs(std.ctype_ushort* _This, ushort* _First, ushort* _Last, short* _Dest)
    {
        return ((ushort*)(Module1._Getwctypes((char*)_First, (char*)_Last, _Dest, (_Ctypevec*)((byte*)_This+8)))); 
    }

    internal static unsafe ushort UShortCtypeToLower(std.ctype_ushort* _This, ushort _Ch)
    {
        return Module1._Towlower((char)_Ch, (_Ctypevec*)((byte*)_This+8)); 
    }

    /// <summary>
    /// Each element is rewritten through a char view of the same slot.
    /// </summary>
    internal static unsafe ushort* UShortCtypeToLower(std.ctype_ushort* _This, ushort* _First, ushort* _Last)
    {
        if (_First != _Last)
        {
          _Ctypevec* _Ptr;
          _Ptr = (_Ctypevec*)((byte*)_This+8);
          do
          {
            *((char*)_First) = Module1._Towlower((char)(*_First), _Ptr);
            _First++;
          }
          while (_First != _Last);
        }
        return _First;
    }

    internal static unsafe ushort UShortCtypeToUpper(std.ctype_ushort* _This, ushort _Ch)
    {
        return Module1._Towupper((char)_Ch, (_Ctypevec*)((byte*)_This+8)); 
    }

    internal static unsafe ushort* UShortCtypeToUpper(std.ctype_ushort* _This, ushort* _First, ushort* _Last)
    {
        if (_First != _Last)
        {
          _Ctypevec* _Ptr;
          _Ptr = (_Ctypevec*)((byte*)_This+8);
          do
          {
            *((char*)_First) = Module1._Towupper((char)(*_First), _Ptr);
            _First++;
          }
          while (_First != _Last);
        }
        return _First;
    }

    /// <summary>
    /// Categories are compared by address, so two distinct category objects are never equal.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CategoryEquals(std.error_category* _This, std.error_category* _Right)
    {
        return _This == _Right; 
    }

    /// <summary>
    /// An error_code holds its int value at offset 0 and its category pointer at offset 4.
    /// error_condition uses the same layout.
    /// </summary>
    internal static unsafe int ErrorCodeValue(std.error_code* _This)
    {
        return *((int*)_This);
    }

    internal static unsafe std.error_category* ErrorCodeCategory(std.error_code* _This)
    {
        return *((std.error_category**)((byte*)_This + 4));
    }

    /// <summary>
    /// Fills both fields and returns the target.
    /// </summary>
    internal static unsafe std.error_condition* ConstructErrorCondition(std.error_condition* _This, int _Val, std.error_category* _Cat)
    {
        *((int*)_This) = _Val;
        *((std.error_category**)((byte*)_This + 4)) = _Cat;
        return _This;
    }

    internal static unsafe int ErrorConditionValue(std.error_condition* _This)
    {
        return *((int*)_This);
    }

    internal static unsafe std.error_category* ErrorConditionCategory(std.error_condition* _This)
    {
        return *((std.error_category**)((byte*)_This + 4));
    }

    /// <summary>
    /// Both the category pointer (compared as int) and the value must match.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ErrorConditionEquals(std.error_condition* _This, std.error_condition* _Right)
    {
        return *((int*)((byte*)_This+4)) == *((int*)((byte*)_Right+4)) && *((int*)_This) == *((int*)_Right); 
    }

    /// <summary>
    /// The category comes first and the output object second. The condition keeps _Errval unchanged
    /// and names this category.
    /// </summary>
    internal static unsafe std.error_condition* DefaultErrorCondition(std.error_category* _Catptr, std.error_condition* _This, int _Errval)
    {
        *((int*)_This) = _Errval;
        *((std.error_category**)((byte*)_This + 4)) = _Catptr;
        return _This;
    }

    /// <summary>
    /// True only when the code belongs to this exact category object and its value equals _Errval.
    /// </summary>
    [return :System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool CategoryEquivalent(std.error_category* _This, std.error_code* _Code, int _Errval)
    {
        return *((std.error_category**)((byte*)_Code + 4)) == _This && *((int*)_Code) == _Errval; 
    }

    /// <summary>
    /// Returns _Left times two to the power _Exponent, so 3 and 4 give 48.
    /// </summary>
    internal static double ScaleByPowerOfTwo(double _Left, int _Exponent)
    {
        return Module1.ldexp(_Left, _Exponent); 
    }

    internal static double SquareRoot(double _Left)
    {
        return Math.Sqrt(_Left); 
    }

    /// <summary>
    /// A complex number stores the real part at offset 0 and the imaginary part at offset 8.
    /// </summary>
    internal static unsafe std.complex_double* ConstructComplex(std.complex_double* _This, double* _Realval, double* _Imagval)
    {
        *((double*)_This) = *_Realval;
        *((double*)((byte*)_This + 8)) = *_Imagval;
        return _This; 
    }

    /// <summary>
    /// Adds in place: (1+2i) plus (3+4i) leaves 4+6i in _This.
    /// </summary>
    internal static unsafe std.complex_double* AddComplex(std.complex_double* _This, std.complex_double* _Right)
    {
        *((double*)_This) = *((double*)_Right) + *((double*)_This);
        *((double*)((byte*)_This + 8)) = *((double*)((byte*)_Right + 8)) + *((double*)((byte*)_This+8)); 
        return _This; 
    }

    /// <summary>
    /// Multiplication is done by MultiplyComplexBase on the same storage, then _This is returned.
    /// </summary>
    internal static unsafe std.complex_double* MultiplyComplex(std.complex_double* _This, std.complex_double* _Right)
    {
        Module1.MultiplyComplexBase((std._Complex_base_double*)_This, _Right); 
        return _This; 
    }

    /// <summary>
    /// Zero, -0.0 and NaN all return 1, because only a strictly negative comparison returns -1.
    /// </summary>
    internal static int Sign(double x)
    {
        if (x < 0.0d)
        {
            return -1; 
        } 
        return 1; 
    }

    /// <summary>
    /// Maps an hour value onto a 24-unit period, takes the tangent d of that angle and computes B =
    /// a/(1+d²). The result is ±sqrt(B² − (a² − d²)/(1+d²)) + B, then scaled by amplitud and
    /// shifted by niv.
    /// </summary>
    internal static double DailyCurve(double x, double a, double fas, double niv, double amplitud)
    {
        double _DSquaredPlusOne; 
        double _Td; 
        uint _Pnpw2; 
        int signo; 
        double _Ans; 
        double _B; 
        double _DSquared; 
        double d;
        double _Arg;
        // One full turn spans 24 units of x + fas.
        _Arg = (x + fas) * 2.0d * Math.PI / 24.0d;
        d = Math.Tan(_Arg);
        // The sign comes from the sine rather than the tangent, so it is negative exactly when the
        // angle is in the second half of the period.
        if (Math.Sin(_Arg) < 0.0d)
        {
            signo = -1;
        }
        else
        {
            signo = 1; 
        }
        _DSquared = d * d;
        _DSquaredPlusOne = _DSquared + 1.0d;
        _B = a / _DSquaredPlusOne;
        _Td = _B;
        _Pnpw2 = 2u;
        _Ans = 1.0d;
        // With the exponent fixed at 2, this loop computes B². Trace: bit 0 of 2 is clear, the
        // shift gives 1, _Td becomes B², bit 0 is set so _Ans = B², and the next shift gives 0 and
        // ends the loop.
        while (true)
        {
            if ((_Pnpw2 & 1u) != 0u)
            {
                _Ans = _Ans * _Td; 
            }
            _Pnpw2 = _Pnpw2 >> 1;
            if (_Pnpw2 == 0u)
            {
                break; 
            }
            _Td = _Td * _Td; 
        }
        // Example: x + fas = 0 gives d = 0, signo = 1 and B = a, so the root is sqrt(a² − a²) = 0.
        // The result is a·amplitud + niv, which is 2 for a=2, amplitud=1, niv=0. A negative
        // radicand makes Math.Sqrt return NaN.
        return (Math.Sqrt(_Ans - (a * a - _DSquared) / _DSquaredPlusOne) * signo + _B) * amplitud + niv;
    }

    /// <summary>
    /// Same angle and sign rule as DailyCurve, with an extra term b. Here B = (b − d·a)/(1+d²) and
    /// the radicand is B² − ((a²−1)d² + b² − 2abd)/(1+d²). The angle is computed in a different
    /// operation order, so the last bit can differ from DailyCurve.
    /// </summary>
    internal static double DailyCurveOffset(double x, double a, double b, double fas, double niv, double amplitud)
    {
        double _DSquared; 
        double _Td; 
        uint _Pnpw2; 
        int signo; 
        double _DSquaredPlusOne; 
        double _Ans; 
        double _B; 
        double d; 
        double _Arg;
        _Arg = (x + fas) / 24.0d * 2.0d * Math.PI;
        d = Math.Tan(_Arg);
        if (Math.Sin(_Arg) < 0.0d)
        {
            signo = -1;
        }
        else
        {
            signo = 1; 
        }
        _DSquared = d * d;
        _DSquaredPlusOne = _DSquared + 1.0d;
        _B = (b - d * a) / _DSquaredPlusOne;
        _Td = _B;
        _Pnpw2 = 2u;
        _Ans = 1.0d;
        // The same squaring loop as DailyCurve, leaving B² in _Ans.
        while (true)
        {
            if ((_Pnpw2 & 1u) != 0u)
            {
                _Ans = _Ans * _Td; 
            }
            _Pnpw2 = _Pnpw2 >> 1;
            if (_Pnpw2 == 0u)
            {
                break; 
            }
            _Td = _Td * _Td; 
        }
        // Example: at angle 0, d = 0 and B = b, so the radicand is b² − b² = 0 and the result is
        // b·amplitud + niv.
        return (Math.Sqrt(_Ans - ((a * a - 1.0d) * _DSquared + b * b - a * 2.0d * b * d) / _DSquaredPlusOne) * signo + _B) * amplitud + niv; 
    }

    /// <summary>
    /// Returns 10 raised to a1·t² + a2·t + a3, with the loop computing t². For a1=0, a2=1, a3=0 and
    /// t=2 this gives 100.
    /// </summary>
    internal static double PowerOfTenQuadratic(double a1, double a2, double a3, double t)
    {
        double _Td; 
        uint _Pnpw2; 
        double _Ans; 
        _Td = t;
        _Pnpw2 = 2u;
        _Ans = 1.0d;
        while (true)
        {
            if ((_Pnpw2 & 1u) != 0u)
            {
                _Ans = _Ans * _Td; 
            }
            _Pnpw2 = _Pnpw2 >> 1;
            if (_Pnpw2 == 0u)
            {
                break; 
            }
            _Td = _Td * _Td; 
        }
        return Math.Pow(10.0d, _Ans * a1 + a2 * t + a3); 
    }

    /// <summary>
    /// Codes 1 to 13 each use sqrt(p / (q·k·1000 + c + p·m) / π) with their own k, c and m. Code 14
    /// uses its own linear form. Any other code, including 0 and negatives, falls back to sqrt(p /
    /// (q·1000·π)). Example: code 0 with p = 1000π and q = 1 gives 1.
    /// </summary>
    internal static double RadiusByType(double p, double q, int i)
    {
        double result;
        if (i == 1)
        {
          result = Math.Sqrt(p / (q * 0.308d * 1000.0d + 156.707d + p * 7.614d) / Math.PI);
        }
        else
        {
          if (i == 2)
          {
            result = Math.Sqrt(p / (q * 0.28d * 1000.0d + 80.094d + p * 9.722d) / Math.PI);
          }
          else
          {
            if (i == 3)
            {
              result = Math.Sqrt(p / (q * 0.308d * 1000.0d + 106.034d + p * 8.671d) / Math.PI);
            }
            else
            {
              if (i == 4)
              {
                result = Math.Sqrt(p / (q * 0.285d * 1000.0d + 98.817d + p * 9.852d) / Math.PI);
              }
              else
              {
                if (i == 5)
                {
                  result = Math.Sqrt(p / (q * 0.386d * 1000.0d + 110.296d + p * 5.809d) / Math.PI);
                }
                else
                {
                  if (i == 6)
                  {
                    result = Math.Sqrt(p / (q * 0.31d * 1000.0d + 90.157d + p * 6.401d) / Math.PI);
                  }
                  else
                  {
                    if(i == 7)
                    {
                    result = Math.Sqrt(p / (q * 0.291d * 1000.0d + 134.7d + p * 5.383d) / Math.PI);
                    }
                    else
                    {
                      if(i == 8)
                      {
                      result = Math.Sqrt(p / (q * 0.407d * 1000.0d + 104.919d + p * 5.12d) / Math.PI);
                      }
                      else
                      {
                        if(i == 9)
                        {
                        result = Math.Sqrt(p / (q * 0.312d * 1000.0d + 126.823d + p * 6.26d) / Math.PI);
                        }
                        else
                        {
                          if(i == 10)
                          {
                          result = Math.Sqrt(p / (q * 0.208d * 1000.0d + 280.384d + p * 4.463d) / Math.PI);
                          }
                          else
                          {
                            if(i == 11)
                            {
                            result = Math.Sqrt(p / (q * 0.446d * 1000.0d + 124.592d + p * 3.945d) / Math.PI);
                            }
                            else
                            {
                              if(i == 12)
                              {
                              result = Math.Sqrt(p / (q * 0.296d * 1000.0d + 142.853d + p * 5.96d) / Math.PI);
                              }
                              else
                              {
                                if(i == 13)
                                {
                                result = Math.Sqrt(p / (q * 0.4d * 1000.0d + 134.172d + p * 4.571d) / Math.PI);
                                }
                                else
                                {
                                  if(i == 14)
                                  {
                                  // q enters this form with a minus sign and the square root is
                                  // divided by 1000 afterwards. For p=0 and q=2 the radicand is
                                  // 16174 − 18156, which is negative, so the result is NaN.
                                  result = Math.Sqrt((p * 1000.0d * 0.765d + 16174.0d - q * 9078.0d) / Math.PI) / 1000.0d;
                                  }
                                  else
                                  {
                                  result = Math.Sqrt(p / (q * 1000.0d * Math.PI));
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        return result;
    }

    /// <summary>
    /// Uses the same formula shape but a different code mapping. Codes 1 and 2 match RadiusByType.
    /// Code 3 and code 6 have coefficient sets of their own. Codes 4, 5, 7, 8, 9 and 10 use the
    /// sets that RadiusByType assigns to 3, 4, 5, 6, 7 and 8. Codes 11 and above take the fallback,
    /// so a code must be read with the right function.
    /// </summary>
    internal static double RadiusByTypeAlt(double p, double q, int i)
    {
        double result;
        if (i == 1)
        {
          result = Math.Sqrt(p / (q * 0.308d * 1000.0d + 156.707d + p * 7.614d) / Math.PI);
        }
        else
        {
          if (i == 2)
          {
            result = Math.Sqrt(p / (q * 0.28d * 1000.0d + 80.094d + p * 9.722d) / Math.PI);
          }
          else
          {
            if (i == 3)
            {
              result = Math.Sqrt(p / (q * 0.295d * 1000.0d + 132.251d + p * 6.944d) / Math.PI);
            }
            else
            {
              if (i == 4)
              {
                result = Math.Sqrt(p / (q * 0.308d * 1000.0d + 106.034d + p * 8.671d) / Math.PI);
              }
              else
              {
                if (i == 5)
                {
                  result = Math.Sqrt(p / (q * 0.285d * 1000.0d + 98.817d + p * 9.852d) / Math.PI);
                }
                else
                {
                  if (i == 6)
                  {
                    result = Math.Sqrt(p / (q * 0.301d * 1000.0d + 155.049d + p * 7.093d) / Math.PI);
                  }
                  else
                  {
                    if(i == 7)
                    {
                    result = Math.Sqrt(p / (q * 0.386d * 1000.0d + 110.296d + p * 5.809d) / Math.PI);
                    }
                    else
                    {
                      if(i == 8)
                      {
                      result = Math.Sqrt(p / (q * 0.31d * 1000.0d + 90.157d + p * 6.401d) / Math.PI);
                      }
                      else
                      {
                        if(i == 9)
                        {
                        result = Math.Sqrt(p / (q * 0.291d * 1000.0d + 134.7d + p * 5.383d) / Math.PI);
                        }
                        else
                        {
                          if(i == 10)
                          {
                          result = Math.Sqrt(p / (q * 0.407d * 1000.0d + 104.919d + p * 5.12d) / Math.PI);
                          }
                          else
                          {
                          result = Math.Sqrt(p / (q * 1000.0d * Math.PI));
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
        return result;
    }

    /// <summary>
    /// Squares (x − mean) and std with two copies of the squaring loop. The exponent is
    /// −(x−mean)²/(2·std²), and the result is divided by sqrt(6.283185307179586)·std, the literal
    /// being 2π. Example: x = mean and std = 1 gives about 0.3989. A std of 0 yields NaN.
    /// </summary>
    internal static double NormalDensity(double x, double mean, double std)
    {
        uint _Pnpw2; 
        double _Exponent; 
        double _Ans; 
        uint _Pnpw2c; 
        double _Ansc; 
        double _Td; 
        double _Tdx; 
        _Td = x - mean;
        _Pnpw2 = 2u;
        _Ans = 1.0d;
        while (true)
        {
            if ((_Pnpw2 & 1u) != 0u)
            {
                _Ans = _Ans * _Td; 
            }
            _Pnpw2 = _Pnpw2 >> 1;
            if (_Pnpw2 == 0u)
            {
                break; 
            }
            _Td = _Td * _Td; 
        }
        _Tdx = std;
        _Pnpw2c = 2u;
        _Ansc = 1.0d;
        while (true)
        {
            if ((_Pnpw2c & 1u) != 0u)
            {
                _Ansc = _Ansc * _Tdx; 
            }
            _Pnpw2c = _Pnpw2c >> 1;
            if (_Pnpw2c == 0u)
            {
                break; 
            }
            _Tdx = _Tdx * _Tdx; 
        }
        _Exponent = -(_Ans / (_Ansc * 2.0d));
        return Math.Exp(_Exponent) / (Math.Sqrt(6.283185307179586d) * std);
    }

    /// <summary>
    /// Visual styles and the text-rendering default are set before any form exists, as Windows
    /// Forms requires. Run blocks until Form1 closes, and the exit code is always 0.
    /// </summary>
    [STAThread()]
    internal static int Main(string[] args)
    {
        global::System.Windows.Forms.Application.EnableVisualStyles();
        global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        global::System.Windows.Forms.Application.Run(new global::PEDROv2.Form1());
        return 0;
    }

    /// <summary>
    /// Clears the heap pointer and the inline byte at offset 4 before AssignYarn, so that call sees
    /// no buffer to free.
    /// </summary>
    internal static unsafe std._Yarn_char* ConstructYarn(std._Yarn_char* _This, sbyte* _Right)
    {
        *((int*)_This) = 0;
        *((sbyte*)((byte*)_This + 4)) = 0;
        Module1.AssignYarn(_This, _Right); 
        return _This; 
    }

    /// <summary>
    /// Frees the heap string if there is one and clears the pointer. Repeated calls free nothing
    /// more.
    /// </summary>
    internal static unsafe void TidyYarn(std._Yarn_char* _This)
    {
        uint _Ptr;
        _Ptr = (uint)(*((int*)_This));
        if (_Ptr != 0u)
        {
            Module1.free((void*)_Ptr); 
        }
        *((int*)_This) = 0;
    }

    /// <summary>
    /// Returns the heap string, or, when none is held, the address of the inline byte at offset 4.
    /// ConstructYarn zeroes that byte, so an empty yarn reads as "" rather than null.
    /// </summary>
    internal static unsafe sbyte* YarnCStr(std._Yarn_char* _This)
    {
        uint _Ptr;
        _Ptr = (uint)(*((int*)_This));
        byte* result;
        if (_Ptr != 0u)
        {
          result = (byte*)_Ptr;
        }
        else
        {
          result = (byte*)_This + 4;
        }
        return (sbyte*)(result);
    }

    /// <summary>
    /// Each stream buffer keeps its mutex at offset 4. The lock and unlock members of all three
    /// character types use that address.
    /// </summary>
    internal static unsafe void NarrowLock(std.basic_streambuf_char* _This)
    {
        Module1._Mtxlock((std._Mutex*)((byte*)_This + 4)); 
    }

    internal static unsafe void NarrowUnlock(std.basic_streambuf_char* _This)
    {
        Module1._Mtxunlock((std._Mutex*)((byte*)_This + 4)); 
    }

    /// <summary>
    /// These stream-buffer members always report failure: -1 for reads and writes, no characters
    /// available, and a seek position taken from BadOffset with a zero state.
    /// </summary>
    internal static unsafe int NarrowOverflow(std.basic_streambuf_char* _This, int __unnamed001)
    {
        return -1; 
    }

    internal static unsafe int NarrowPbackfail(std.basic_streambuf_char* _This, int __unnamed001)
    {
        return -1; 
    }

    internal static unsafe long NarrowShowmanyc(std.basic_streambuf_char* _This)
    {
        return 0L; 
    }

    internal static unsafe int NarrowUnderflow(std.basic_streambuf_char* _This)
    {
        return -1; 
    }

    /// <summary>
    /// Offset, direction and mode are ignored. The streampos layout is a 64-bit position at offset
    /// 0, a 64-bit field at offset 8 and a 32-bit state at offset 16.
    /// </summary>
    internal static unsafe std.streampos* NarrowSeekoff(std.basic_streambuf_char* _This, std.streampos* _Result, long _Off, int _Way, int _Mode)
    {
        *((long*)_Result) = Module1.BadOffset;
        *((long*)((byte*)_Result + 8)) = 0L;
        *((int*)((byte*)_Result + 16)) = 0;
        return _Result; 
    }

    internal static unsafe std.streampos* NarrowSeekpos(std.basic_streambuf_char* _This, std.streampos* _Result, std.streampos _Pos, int _Mode)
    {
        *((long*)_Result) = Module1.BadOffset;
        *((long*)((byte*)_Result + 8)) = 0L;
        *((int*)((byte*)_Result + 16)) = 0;
        return _Result; 
    }

    /// <summary>
    /// Setbuf ignores the buffer and returns _This. Sync reports success with 0, and Imbue does
    /// nothing.
    /// </summary>
    internal static unsafe std.basic_streambuf_char* NarrowSetbuf(std.basic_streambuf_char* _This, sbyte* __unnamed001, long __unnamed002)
    {
        return _This; 
    }

    internal static unsafe int NarrowSync(std.basic_streambuf_char* _This)
    {
        return 0; 
    }

    internal static unsafe void NarrowImbue(std.basic_streambuf_char* _This, std.locale* __unnamed001)
    {}

    /// <summary>
    /// The wide buffer mirrors the narrow one but reports ushort.MaxValue for failure, the same
    /// value WideEof uses.
    /// </summary>
    internal static unsafe void WideLock(std.basic_streambuf_wchar_t* _This)
    {
        Module1._Mtxlock((std._Mutex*)((byte*)_This + 4)); 
    }

    internal static unsafe void WideUnlock(std.basic_streambuf_wchar_t* _This)
    {
        Module1._Mtxunlock((std._Mutex*)((byte*)_This + 4)); 
    }

    internal static unsafe ushort WideOverflow(std.basic_streambuf_wchar_t* _This, ushort __unnamed001)
    {
        return ushort.MaxValue; 
    }

    internal static unsafe ushort WidePbackfail(std.basic_streambuf_wchar_t* _This, ushort __unnamed001)
    {
        return ushort.MaxValue; 
    }

    internal static unsafe long WideShowmanyc(std.basic_streambuf_wchar_t* _This)
    {
        return 0L; 
    }

    internal static unsafe ushort WideUnderflow(std.basic_streambuf_wchar_t* _This)
    {
        return ushort.MaxValue; 
    }

    internal static unsafe std.streampos* WideSeekoff(std.basic_streambuf_wchar_t* _This, std.streampos* _Result, long _Off, int _Way, int _Mode)
    {
        *((long*)_Result) = Module1.BadOffset;
        *((long*)((byte*)_Result + 8)) = 0L;
        *((int*)((byte*)_Result + 16)) = 0;
        return _Result; 
    }

    internal static unsafe std.streampos* WideSeekpos(std.basic_streambuf_wchar_t* _This, std.streampos* _Result, std.streampos _Pos, int _Mode)
    {
        *((long*)_Result) = Module1.BadOffset;
        *((long*)((byte*)_Result + 8)) = 0L;
        *((int*)((byte*)_Result + 16)) = 0;
        return _Result; 
    }

    internal static unsafe std.basic_streambuf_wchar_t* WideSetbuf(std.basic_streambuf_wchar_t* _This, char* __unnamed001, long __unnamed002)
    {
        return _This; 
    }

    internal static unsafe int WideSync(std.basic_streambuf_wchar_t* _This)
    {
        return 0; 
    }

    internal static unsafe void WideImbue(std.basic_streambuf_wchar_t* _This, std.locale* __unnamed001)
    {}

    /// <summary>
    /// The ushort buffer behaves exactly like the wide one, including the ushort.MaxValue failure
    /// value and the mutex at offset 4.
    /// </summary>
    internal static unsafe void UShortLock(std.basic_streambuf_ushort* _This)
    {
        Module1._Mtxlock((std._Mutex*)((byte*)_This+4)); 
    }

    internal static unsafe void UShortUnlock(std.basic_streambuf_ushort* _This)
    {
        Module1._Mtxunlock((std._Mutex*)((byte*)_This + 4)); 
    }

    internal static unsafe ushort UShortOverflow(std.basic_streambuf_ushort* _This, ushort __unnamed001)
    {
        return ushort.MaxValue; 
    }

    internal static unsafe ushort UShortPbackfail(std.basic_streambuf_ushort* _This, ushort __unnamed001)
    {
        return ushort.MaxValue; 
    }

    internal static unsafe long UShortShowmanyc(std.basic_streambuf_ushort* _This)
    {
        return 0L; 
    }

    internal static unsafe ushort UShortUnderflow(std.basic_streambuf_ushort* _This)
    {
        return ushort.MaxValue; 
    }

    internal static unsafe std.streampos* UShortSeekoff(std.basic_streambuf_ushort* _This, std.streampos* _Result, long _Off, int _Way, int _Mode)
    {
        *((long*)_Result) = Module1.BadOffset;
        *((long*)((byte*)_Result + 8)) = 0L;
        *((int*)((byte*)_Result + 16)) = 0;
        return _Result; 
    }

    internal static unsafe std.streampos* UShortSeekpos(std.basic_streambuf_ushort* _This, std.streampos* _Result, std.streampos _Pos, int _Mode)
    {
        *((long*)_Result) = Module1.BadOffset;
        *((long*)((byte*)_Result + 8)) = 0L;
        *((int*)((byte*)_Result + 16)) = 0;
        return _Result; 
    }

    internal static unsafe std.basic_streambuf_ushort* UShortSetbuf(std.basic_streambuf_ushort* _This, ushort* __unnamed001, long __unnamed002)
    {
        return _This; 
    }

    internal static unsafe int UShortSync(std.basic_streambuf_ushort* _This)
    {
        return 0; 
    }

    internal static unsafe void UShortImbue(std.basic_streambuf_ushort* _This, std.locale* __unnamed001)
    {}

    /// <summary>
    /// The target is first reset to an empty inline string (capacity 7, size 0, terminator), so
    /// AssignWideString starts from a known state.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.wstring* CopyWideString(std.wstring* _This, std.wstring* _Right)
    {
        *((int*)((byte*)_This + 20)) = 7;
        *((int*)((byte*)_This + 16)) = 0;
        *((short*)_This) = 0;
        // Passes offset 0 and the largest possible count, asking AssignWideString for all of
        // _Right.
        Module1.AssignWideString(_This, _Right, 0u, uint.MaxValue); 
        return _This; 
    }

    /// <summary>
    /// A capacity of 8 or more at offset 20 means offset 0 holds a heap pointer. Below that, the
    /// characters sit inline at offset 0. Either way, the string ends as the empty inline state.
    /// </summary>
    internal static unsafe void TidyWideString(std.wstring* _This)
    {
        if (8u <= (uint)(*((int*)((byte*)_This + 20))))
        {
            Module1.delete((void*)*((int*)_This));
        }
        *((int*)((byte*)_This + 20)) = 7;
        *((int*)((byte*)_This + 16)) = 0;
        *((short*)_This) = 0;
    }

    /// <summary>
    /// Uses the same real/imaginary layout as ConstructComplex.
    /// </summary>
    internal static unsafe std._Complex_base_double* ConstructComplexBase(std._Complex_base_double* _This, double* _Realval, double* _Imagval)
    {
        *((double*)_This) = *_Realval;
        *((double*)((byte*)_This + 8)) = *_Imagval;
        return _This; 
    }

    /// <summary>
    /// The setter forms store the value and return it. The single-argument forms read the part
    /// back.
    /// </summary>
    internal static unsafe double ComplexReal(std._Complex_base_double* _This, double* _Right)
    {
        double _Local;
        _Local = *_Right;
        *((double*)_This) = _Local;
        return _Local; 
    }

    internal static unsafe double ComplexImag(std._Complex_base_double* _This, double* _Right)
    {
        double _Local;
        _Local = *_Right;
        *((double*)((byte*)_This + 8)) = _Local;
        return _Local;
    }

    internal static unsafe double ComplexReal(std._Complex_base_double* _This)
    {
        return *((double*)_This);
    }

    internal static unsafe double ComplexImag(std._Complex_base_double* _This)
    {
        return *((double*)((byte*)_This+8));
    }

    /// <summary>
    /// Copies nothing and only returns the target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.et* AssignEtState(std.et* _This, std.et* __unnamed001)
    {
        return _This; 
    }

    /// <summary>
    /// Does the same as TidyYarn: frees any heap string, then clears the pointer.
    /// </summary>
    internal static unsafe void DestroyYarn(std._Yarn_char* _This)
    {
        uint _Ptr;
        _Ptr = (uint)(*((int*)_This));
        if (_Ptr != 0u)
        {
            Module1.free((void*)_Ptr); 
        }
        *((int*)_This) = 0;
    }

    /// <summary>
    /// Neither method reads or writes the storage; construction returns _This as is.
    /// </summary>
    internal static unsafe std._String_val_wchar_t* ConstructStringVal(std._String_val_wchar_t* _This, std.allocator_wchar_t* _Al)
    {
      return _This; 
    }

    internal static unsafe void DestroyStringVal(std._String_val_wchar_t* _This)
    {}

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.allocator_wchar_t* AssignAllocator(std.allocator_wchar_t* _This, std.allocator_wchar_t* __unnamed001)
    {
      return _This; 
    }

    /// <summary>
    /// Stores the offset and zeroes the other two fields, the same layout the failing seek methods
    /// fill.
    /// </summary>
    internal static unsafe std.streampos* ConstructStreamPos(std.streampos* _This, long _Off)
    {
        *((long*)_This) = _Off;
        *((long*)((byte*)_This + 8)) = 0L;
        *((int*)((byte*)_This + 16)) = 0;
        return _This; 
    }

    /// <summary>
    /// The size lives at offset 16 and the capacity at offset 20.
    /// </summary>
    internal static unsafe uint WideStringSize(std.wstring* _This)
    {
        return (uint)(*((int*)((byte*)_This + 16)));
    }

    /// <summary>
    /// Stores the new size, then writes a 0 terminator at index _Newsize in the heap or inline
    /// buffer. Size 3 inline puts it at byte offset 6. _Newsize must not exceed the capacity.
    /// </summary>
    internal static unsafe void WideStringEos(std.wstring* _This, uint _Newsize)
    {
        *((int*)((byte*)_This + 16)) = (int)_Newsize;
        char* _Myptr;
        if (8u <= (uint)(*((int*)((byte*)_This + 20))))
        {
            _Myptr = *((char**)_This);
        }
        else
        {
            _Myptr = (char*)_This;
        }
        *((short*)(_Myptr + _Newsize)) = 0; 
    }

    /// <summary>
    /// The count is ignored and the pointer goes straight to delete.
    /// </summary>
    internal static unsafe void DeallocateWideChars(std.allocator_wchar_t* _This, char* _Ptr, uint __unnamed001)
    {
      Module1.delete(_Ptr);
    }

    /// <summary>
    /// Fixed at int.MaxValue − 1, independent of the string's contents.
    /// </summary>
    internal static unsafe uint WideStringMaxSize(std.wstring* _This)
    {
        return 2147483646u; 
    }
}
