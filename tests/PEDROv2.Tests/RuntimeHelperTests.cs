using System;
using System.IO;
using System.Threading;
using Xunit;

public unsafe class RuntimeHelperTests
{
    // A C string on the stand-in's heap, so that a field of 32 bits can hold its address.
    static sbyte* Text(string s)
    {
        var p = (sbyte*)Module1.malloc((uint)s.Length + 1);
        // Copies each char as one byte and writes the 0 terminator at index s.Length, which is why
        // one extra byte is allocated.
        for (int i = 0; i <= s.Length; i++) p[i] = i < s.Length ? (sbyte)s[i] : (sbyte)0;
        return p;
    }

    static int Message(std.exception* e) => *(int*)((byte*)e + 4);
    static byte Owned(std.exception* e) => *((byte*)e + 8);

    /// <summary>
    /// A capacity of 8 or more at offset 20 means offset 0 holds a heap pointer; below that the
    /// chars sit inline from offset 0. The length comes from WideStringSize, so no terminator is
    /// needed.
    /// </summary>
    static string WideText(std.wstring* s) =>
        new string(*(uint*)((byte*)s + 20) >= 8 ? *(char**)s : (char*)s, 0, (int)Module1.WideStringSize(s));

    [Fact]
    public void ExceptionMessagesOwnedSharedAndTidied()
    {
        sbyte* msg = Text("abc");
        var e = stackalloc std.exception[3];
        // Copying a message is expected to make a private copy, with a new address and owned set
        // to 1.
        Module1.CopyExceptionMessage(&e[0], msg);
        Assert.NotEqual((int)msg, Message(&e[0]));
        Assert.Equal(1, Owned(&e[0]));
        Assert.Equal("abc", new string((sbyte*)Message(&e[0])));

        Module1.AssignException(&e[1], &e[0]);
        Assert.NotEqual(Message(&e[0]), Message(&e[1]));
        Assert.Equal("abc", new string((sbyte*)Message(&e[1])));
        int own = Message(&e[1]);
        Module1.AssignException(&e[1], &e[1]);
        Assert.Equal(own, Message(&e[1]));
        Assert.Equal("abc", new string((sbyte*)own));

        *(int*)((byte*)&e[2] + 4) = (int)msg;
        Module1.AssignException(&e[1], &e[2]);
        Assert.Equal((int)msg, Message(&e[1]));
        Assert.Equal(0, Owned(&e[1]));
        Module1.TidyException(&e[0]);
        Assert.Equal(0, Message(&e[0]));
        Assert.Equal(0, Owned(&e[0]));

        // Two 16-byte exception pointers sit side by side, and assignment is expected to copy both
        // 8-byte words of the second into the first.
        var ptrs = stackalloc long[4] { 0, 0, 11, 22 };
        Module1.AssignExceptionPtr((std._Exception_ptr*)ptrs, (std._Exception_ptr*)(ptrs + 2));
        Assert.Equal(11, ptrs[0]);
        Assert.Equal(22, ptrs[1]);
    }

    [Fact]
    public void YarnKeepsItsTextUntilTidied()
    {
        var y = stackalloc std._Yarn_char[2];
        Module1.ConstructYarn(&y[0], Text("C"));
        Assert.Equal("C", new string(Module1.YarnCStr(&y[0])));
        Module1.TidyYarn(&y[0]);
        Assert.Equal("", new string(Module1.YarnCStr(&y[0])));
        Module1.ConstructYarn(&y[1], null);
        Assert.Equal("", new string(Module1.YarnCStr(&y[1])));
    }

    [Fact]
    public void WideStringsShortInlineAndLongOnTheHeap()
    {
        var s = stackalloc std.wstring[4];
        Module1.TidyWideString(&s[0]);
        for (int i = 0; i < 3; i++) ((char*)&s[0])[i] = "abc"[i];
        Module1.WideStringEos(&s[0], 3);
        Module1.CopyWideString(&s[1], &s[0]);
        Assert.Equal("abc", WideText(&s[1]));

        // 32 bytes hold 16 chars, room for capacity 15 plus the terminator. Setting capacity 15 at
        // offset 20 marks s[2] as heap-held.
        var heap = (char*)Module1.malloc(32);
        for (int i = 0; i < 10; i++) heap[i] = "abcdefghij"[i];
        *(char**)&s[2] = heap;
        *(int*)((byte*)&s[2] + 20) = 15;
        Module1.WideStringEos(&s[2], 10);
        // The copy needs 10 chars, more than the inline capacity of 7. AssignWideString therefore
        // allocates ((10 | 7) + 1) << 1 = 32 bytes and sets the capacity to 15.
        Module1.CopyWideString(&s[3], &s[2]);
        Assert.Equal("abcdefghij", WideText(&s[3]));
        Assert.NotEqual((IntPtr)heap, (IntPtr)(*(char**)&s[3]));
        Module1.WideStringEos(&s[3], 4);
        Assert.Equal("abcd", new string(*(char**)&s[3]));
        Module1.TidyWideString(&s[3]);
        Assert.Equal(7, *(int*)((byte*)&s[3] + 20));
        Assert.Equal("", WideText(&s[3]));
    }

    [Fact]
    public void CtypeCaseChangesAndClasses()
    {
        var facets = stackalloc byte[48];
        var narrow = (std.ctype_char*)facets;
        var wide = (std.ctype_wchar_t*)(facets + 24);
        Assert.Equal((sbyte)'a', Module1.CtypeToLower(narrow, (sbyte)'A'));
        Assert.Equal((sbyte)'Q', Module1.CtypeToUpper(narrow, (sbyte)'q'));
        var text = stackalloc sbyte[4] { (sbyte)'H', (sbyte)'i', (sbyte)'1', (sbyte)'!' };
        Assert.True(Module1.CtypeToUpper(narrow, text, text + 4) == text + 4);
        Assert.Equal("HI1!", new string(text, 0, 4));
        Module1.CtypeToLower(narrow, text, text + 4);
        Assert.Equal("hi1!", new string(text, 0, 4));

        Assert.True(Module1.WideCtypeIs(wide, 0x100, 'x'));
        Assert.False(Module1.WideCtypeIs(wide, 0x4, 'x'));
        var chars = stackalloc char[3] { 'A', '1', ' ' };
        var masks = stackalloc short[3];
        Assert.True(Module1.WideCtypeIs(wide, chars, chars + 3, masks) == chars + 3);
        // The masks follow _Getwctype's bits. 'A' is upper, hex digit and alpha: 0x1 | 0x80 |
        // 0x100 = 0x181. '1' is digit and hex digit: 0x4 | 0x80 = 0x84. ' ' is space and blank:
        // 0x8 | 0x40 = 0x48.
        Assert.Equal(new short[] { 0x181, 0x84, 0x48 }, new[] { masks[0], masks[1], masks[2] });
        Assert.Equal('Q', Module1.WideCtypeToUpper(wide, 'q'));
    }

    [Fact]
    public void ErrorConditionsCompareCategoryAndValue()
    {
        var cats = stackalloc long[2];
        var cat = (std.error_category*)cats;
        var other = (std.error_category*)(cats + 1);
        var c = stackalloc std.error_condition[4];
        Module1.ConstructErrorCondition(&c[0], 5, cat);
        Module1.ConstructErrorCondition(&c[1], 5, cat);
        Module1.ConstructErrorCondition(&c[2], 5, other);
        Module1.DefaultErrorCondition(cat, &c[3], 6);
        Assert.True(Module1.ErrorConditionEquals(&c[0], &c[1]));
        Assert.False(Module1.ErrorConditionEquals(&c[0], &c[2]));
        Assert.False(Module1.ErrorConditionEquals(&c[0], &c[3]));

        // error_code and error_condition share one layout, with the value at 0 and the category at
        // 4, so c[0] can be read as a code of value 5 in cat.
        var code = (std.error_code*)&c[0];
        Assert.True(Module1.CategoryEquivalent(cat, code, 5));
        Assert.False(Module1.CategoryEquivalent(other, code, 5));
        Assert.False(Module1.CategoryEquivalent(cat, code, 6));
    }

    [Fact]
    public void LockedMutexHoldsAnotherThreadOffUntilUnlocked()
    {
        var mtx = (std._Mutex*)Module1.malloc(8);
        Module1.MutexSetup(mtx);
        Module1.MutexLock(mtx);
        Module1.MutexLock(mtx);
        bool entered = false;
        var other = new Thread(() => { Module1.MutexLock(mtx); entered = true; Module1.MutexUnlock(mtx); });
        other.Start();
        // This thread locked twice, so one unlock leaves a count of 1 and it still owns the mutex.
        // The other thread must stay out through the sleep, and only the second unlock lets it in.
        Module1.MutexUnlock(mtx);
        Thread.Sleep(200);
        Assert.False(entered);
        Module1.MutexUnlock(mtx);
        Assert.True(other.Join(5000));
        Assert.True(entered);
    }

    [Fact]
    public void LocaleCopiesShareTheFacetAndCountIt()
    {
        // facet[1] is the reference count at offset 4. Copying a locale should share the facet
        // pointer and raise the count from 1 to 2.
        var facet = stackalloc int[2] { 0, 1 };
        var locales = stackalloc IntPtr[2] { (IntPtr)facet, IntPtr.Zero };
        Module1.CopyLocale((std.locale*)(locales + 1), (std.locale*)locales);
        Assert.Equal((IntPtr)facet, locales[1]);
        Assert.Equal(2, facet[1]);
        facet[1] = -1;
        Module1.IncrementFacetRef((std.locale.facet*)facet);
        Assert.Equal(-1, facet[1]);
    }

    [Fact]
    public void ComplexMultiplyThenAdd()
    {
        var v = stackalloc double[4] { 1, 2, 3, 4 };
        var a = (std.complex_double*)v;
        var b = (std.complex_double*)(v + 2);
        // (1 + 2i)(3 + 4i) = 3 + 4i + 6i + 8i^2 = -5 + 10i, kept in a. Adding b then gives -2 +
        // 14i.
        Module1.MultiplyComplex(a, b);
        Assert.Equal(-5.0, Module1.ComplexReal((std._Complex_base_double*)a));
        Assert.Equal(10.0, Module1.ComplexImag((std._Complex_base_double*)a));
        Module1.AddComplex(a, b);
        Assert.Equal(-2.0, v[0]);
        Assert.Equal(14.0, v[1]);
    }

    [Fact]
    public void StreamBufferDefaultsReportEndOfFileAndAFailedSeek()
    {
        Assert.Equal(Module1.NarrowEof(), Module1.NarrowUnderflow(null));
        Assert.Equal(Module1.WideEof(), Module1.WideOverflow(null, 'a'));
        Assert.Equal(Module1.UShortEof(), Module1.UShortPbackfail(null, 1));
        var pos = stackalloc long[3] { 5, 5, 5 };
        Module1.WideSeekoff(null, (std.streampos*)pos, 10, 0, 0);
        Assert.Equal(new long[] { -1, 0, 0 }, new[] { pos[0], pos[1], pos[2] });
    }

    [Fact]
    public void CharacterTraitsMoveOverlappingRangesAndKeepEofApart()
    {
        fixed (char* s = "abcdef".ToCharArray())
        {
            Module1.wmemmove(s + 1, s, 5);
            Assert.Equal("aabcde", new string(s, 0, 6));
            Module1.wmemmove(s, s + 1, 5);
            Assert.Equal("abcdee", new string(s, 0, 6));
        }
        sbyte ch = -1;
        // The char -1 widens to 255 as an unsigned byte, so a real 0xFF char stays apart from end
        // of file.
        Assert.Equal(255, Module1.NarrowToIntType(&ch));
        Assert.NotEqual(Module1.NarrowEof(), Module1.NarrowToIntType(&ch));
    }

    [Fact]
    public void ContainerBookkeeping()
    {
        var words = stackalloc long[3] { 1234, 7, 99 };
        // words[0] stands for a container and words[1] for an iterator. Adopting is expected to
        // copy the container's first word, 1234, into the iterator.
        Module1.AdoptContainer((std._Iterator_base12*)(words + 1), (std._Container_base12*)words);
        Assert.Equal(1234, words[1]);
        Module1.AdoptContainer((std._Iterator_base12*)(words + 1), null);
        Assert.Equal(1234, words[1]);
        Module1.MoveConstructTimevec((std._Timevec*)(words + 2), (std._Timevec*)words);
        Assert.Equal(1234, words[2]);
        Assert.Equal(0, words[0]);
    }

    [Fact]
    public void ExitFunctionsRunLastFirstWhenTheirDomainEnds()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        // A domain other than the default one is unloaded here, so exit functions registered in it
        // are expected to run at Unload rather than at process exit.
        var domain = AppDomain.CreateDomain("exit", null, AppDomain.CurrentDomain.SetupInformation);
        domain.SetData("file", file);
        domain.DoCallBack(RegisterExitFunctions);
        Assert.False(File.Exists(file));
        AppDomain.Unload(domain);
        Assert.Equal("ba", File.ReadAllText(file));
        File.Delete(file);
    }

    static void RegisterExitFunctions()
    {
        Module1.atexit(&WriteA);
        Module1._atexit_m(&WriteB);
    }

    static void WriteA() => File.AppendAllText((string)AppDomain.CurrentDomain.GetData("file"), "a");
    static void WriteB() => File.AppendAllText((string)AppDomain.CurrentDomain.GetData("file"), "b");
}
