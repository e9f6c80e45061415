// Stand-in for the C++ standard library types (Microsoft's runtime, not to be had here) that
// Module1 uses through pointers only. Each is an opaque block of memory large enough for every
// offset Module1 touches, with 8 bytes where a pointer is kept (this runtime is 64-bit).
using System.Runtime.InteropServices;

namespace std
{
    // A re-entrant mutex: owning thread at 0, lock count at 4.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Mutex { }
    // Message pointer at 4, owned flag at 8.
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct exception { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Exception_ptr { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Iterator_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct dp { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Timevec { }

    // The facet pointer at 0.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct locale
    {
        // The reference count at 4.
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct facet { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct codecvt_base { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct codecvt_wchar_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct codecvt_ushort { }
    // The ctype facets: a _Ctypevec at 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ctype_char { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ctype_wchar_t { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ctype_ushort { }
    // Categories are told apart by address alone.
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct error_category { }
    // Value at 0, category pointer at 4.
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct error_code { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct error_condition { }
    // Complex numbers: real part at 0, imaginary at 8.
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct complex_double { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Complex_base_double { }
    // Yarn: heap string pointer (int) at 0, inline empty string at 4.
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Yarn_char { }
    // Stream buffers: a _Mutex at 4.
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct basic_streambuf_char { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct basic_streambuf_wchar_t { }
    [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct basic_streambuf_ushort { }
    // Stream position: offset at 0, state at 8, conversion state at 16.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct streampos { }
    // Wide string: chars inline (capacity below 8) or heap pointer at 0, size at 16, capacity at 20.
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct wstring { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct et { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct allocator_wchar_t { }
    [StructLayout(LayoutKind.Sequential, Size = 1)] internal struct _String_val_wchar_t { }
}

namespace vc_attributes
{
    internal enum YesNoMaybe { Yes, No, Maybe }

    internal enum AccessType { NoAccess, Read, Write, ReadWrite }
}

// The ctype table of a locale: table pointer at 8, delete flag at 12. The stand-in keeps the C
// locale and reads neither.
[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _Ctypevec { }
