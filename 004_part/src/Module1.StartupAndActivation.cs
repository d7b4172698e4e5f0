using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

internal partial class Module1
{
    // The C++/CLI start-up state: no DllMain or vcclrit call is in progress; the default domain's
    // per-process and native start, the count of domains that use the module, and the lists of
    // functions to run at process exit (__onexitbegin_m, __onexitend_m, __exit_list_size) and the
    // facets to release (_Fac_head).
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __enative_startup_state __native_startup_state;
    internal static bool initializedPerProcess;
    internal static bool moduleInitialized;
    internal static bool initializedNative;
    internal static bool nativeExitPending;
    internal static int domainCount;
    internal static uint __exit_list_size;
    internal static unsafe void* __onexitbegin_m;
    internal static unsafe void* __onexitend_m;
    internal static unsafe std._Fac_node* _Fac_head;
    internal static int writeableBranch;

    // The module's start, as a C++/CLI module initializer runs it when the library loads.
    [ModuleInitializer]
    internal static unsafe void ModuleStart()
    {
        void* languageSupport = null;
        AllocateHandleSlot((b.LanguageSupport*)&languageSupport);
        InitializeNativeModule((b.LanguageSupport*)&languageSupport);
        FreeHandleSlot((b.LanguageSupport*)&languageSupport);
    }

    // The module has per-process initializers (its process exit list) and native ones (the C runtime's).
    internal static bool HasPerProcess()
    {
        return true;
    }

    internal static bool HasNative()
    {
        return true;
    }

    // The start of the module in the default domain.
    internal static void InitializeDefaultDomain()
    {
        if (HasPerProcess() && !initializedPerProcess)
        {
            _initatexit_m();
            initializedPerProcess = true;
        }
        if (HasNative() && !initializedNative && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initialized;
            initializedNative = true;
            nativeExitPending = true;
        }
        nativeLoaded = true;
    }

    internal static unsafe void InitializeCurrentDomain(b.LanguageSupport* self)
    {
        initProgress = b.Progress.State.Started;
        _initatexit_app_domain();
        if (ShouldRunStartup())
        {
            InitializeDefaultAppDomain(self);
        }
        initProgress = b.Progress.State.Succeeded;
        registerProgress = b.Progress.State.Started;
        SetHandleMessage((HandleSlot*)self, "The C++ module failed to load during registration for the unload events.\n");
        b.ModuleUninitializer._ModuleUninitializer.AddHandler(new EventHandler(OnAppDomainUnload));
        registerProgress = b.Progress.State.Succeeded;
        exitCallbackEnabled = 1;
        moduleInitialized = true;
    }

    // The end of the module in the default domain, once the last domain that used it unloads.
    internal static unsafe void UninitializeDefaultDomain()
    {
        OnProcessExit(null);
    }

    internal static unsafe void AllocLockHandle(object value)
    {
        managedHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
    }

    internal static unsafe object GetLockObject()
    {
        return managedHandle == null ? null : GCHandle.FromIntPtr(new IntPtr(managedHandle)).Target;
    }

    internal static unsafe void FreeLockHandle()
    {
        GCHandle.FromIntPtr(new IntPtr(managedHandle)).Free();
        managedHandle = null;
    }

    // An exit list: encoded begin and end pointers and the room it has, its entries encoded
    // function pointers (held as void*: the runtime takes no type that points to a function
    // pointer); functions are added at its end and run from its end to its start, once each.
    internal static unsafe int AddToExitList(delegate*<void> pf, ref void* begin, ref void* end, ref uint size)
    {
        void** first = (void**)_decode_pointer(begin);
        void** last = (void**)_decode_pointer(end);
        if (first == null)
        {
            return -1;
        }
        if ((uint)(last - first) == size)
        {
            IntPtr grown = Marshal.ReAllocHGlobal((IntPtr)first, (IntPtr)(size * 2u * 4u));
            last = (void**)grown.ToPointer() + (last - first);
            first = (void**)grown.ToPointer();
            size *= 2u;
        }
        *last = _encode_pointer(pf);
        begin = _encode_pointer(first);
        end = _encode_pointer(last + 1);
        return 0;
    }

    internal static unsafe void RunExitList(ref void* begin, ref void* end, ref uint size)
    {
        void** first = (void**)_decode_pointer(begin);
        void** last = (void**)_decode_pointer(end);
        if (size == 0u || first == null)
        {
            return;
        }
        while (--last >= first)
        {
            if (*last != null && *last != _encoded_null())
            {
                void* function = _decode_pointer(*last);
                *last = _encoded_null();
                ((delegate*<void>)function)();
            }
        }
        Marshal.FreeHGlobal((IntPtr)first);
        begin = end = _encoded_null();
        size = 0u;
    }

    internal static unsafe int _atexit_m_appdomain(delegate*<void> pf)
    {
        return AddToExitList(pf, ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
    }

    internal static unsafe void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size);
    }

    internal static unsafe void ReleaseNodeFacet(std._Fac_node* self)
    {
        std.locale.facet* released = FacetDecref(*(std.locale.facet**)((byte*)self + 4));
        if (released != null)
        {
            delete(released);
        }
    }

    // The licence check: a product needs activation unless the licence service grants the feature of its product and level, at its version.
    internal static unsafe bool NeedsActivation(ActivateCheck* self, LevCode lev, OfficeVer ver, ProdCode prod)
    {
        flcError* error;
        flcLicensing* licensing;
        flcLicense* license;
        FlcErrorCreate(&error);
        IntPtr feature = Marshal.StringToHGlobalAnsi((prod + "_" + lev).ToLowerInvariant());
        IntPtr version = Marshal.StringToHGlobalAnsi(((int)ver).ToString());
        bool licensed = false;
        if (FlcLicensingCreate(&licensing, null, 0u, null, null, error) != 0)
        {
            licensed = FlcAddTrustedStorageLicenseSource(licensing, error) != 0
                && FlcAcquireLicenses(licensing, &license, (sbyte*)feature, (sbyte*)version, 1u, error) != 0;
            FlcLicensingDelete(&licensing, error);
        }
        Marshal.FreeHGlobal(feature);
        Marshal.FreeHGlobal(version);
        FlcErrorDelete(&error);
        return !licensed;
    }

    // -1 where the product needs activation (the user warned if asked), else 0.
    internal static unsafe int CheckActivation(ActivateCheck* self, bool showWarning)
    {
        if (!NeedsActivation(self))
        {
            return 0;
        }
        if (showWarning)
        {
            ShowMessageBox("You must activate " + GetActivationProduct(self) + " to continue.", "GalleVan Software Activation", MessageBoxButtons.OK);
        }
        return -1;
    }

    // Tries to activate: the user's details go to the licence server, and the product counts as activated once the service grants it.
    internal static unsafe bool TryToActivate(ActivateCheck* self)
    {
        flcError* error;
        flcComm* comm;
        void* response;
        uint responseSize;
        FlcErrorCreate(&error);
        byte[] request = Encoding.UTF8.GetBytes(GetString((std.NarrowString*)((byte*)self + 28)) + "\n" + GetString((std.NarrowString*)((byte*)self + 84)));
        bool sent = false;
        if (FlcCommCreate(&comm, error) != 0)
        {
            fixed (byte* message = request)
            {
                sent = FlcCommSendBinaryMessage(comm, message, (uint)request.Length, &response, &responseSize, error) != 0;
            }
            FlcCommDelete(&comm, error);
        }
        FlcErrorDelete(&error);
        return sent && !NeedsActivation(self);
    }

    internal static RegistryKey OpenSubkeyWriteable(string pathname)
    {
        RegistryKey branch = GetWriteableRegistryBranch();
        return branch == null ? null : branch.CreateSubKey(pathname);
    }

    internal static void SetNagSecurityKey(OfficeVer ver, ValueType nagTime)
    {
        RegistryKey key = OpenSubkeyWriteable(CreateSecurityKeyString(ProdCode.ChemUnknown, ver, LevCode.Ent));
        if (key != null)
        {
            key.SetValue("RegistrationNag", ((DateTime)nagTime).Ticks, RegistryValueKind.QWord);
            key.Close();
        }
    }

    // The deque<unsigned char> of a BitQueue: its auxiliary object 0, allocators 4, 8, 12, map 16,
    // map size 20, offset 24, size 28; blocks of 16.
    internal static unsafe void DequeConstruct(std.BitDeque* self)
    {
        std._Aux_cont* aux = AuxAllocatorAllocate((std.AuxAllocator*)((byte*)self + 4), 1u);
        InitAuxContainer(aux, (std._Container_base_aux*)self);
        *(std._Aux_cont**)self = aux;
        *(int*)((byte*)self + 16) = 0;
        *(int*)((byte*)self + 20) = 0;
        *(int*)((byte*)self + 24) = 0;
        *(int*)((byte*)self + 28) = 0;
    }

    internal static unsafe void DequeDestroy(std.BitDeque* self)
    {
        byte** map = *(byte***)((byte*)self + 16);
        uint mapSize = *(uint*)((byte*)self + 20);
        for (uint block = 0u; block < mapSize; block++)
        {
            if (map[block] != null)
            {
                ByteAllocatorDeallocate((std.ByteAllocator*)((byte*)self + 12), map[block], 16u);
            }
        }
        if (map != null)
        {
            DequeMapAllocatorDeallocate((std.DequeMapAllocator*)((byte*)self + 8), map, mapSize);
        }
        ReleaseFxBase((std.fx*)self);
    }

    internal static unsafe void FreeAuxObject(std.ga* self)
    {
        AuxAllocatorDeallocate((std.AuxAllocator*)((byte*)self + 4), *(std._Aux_cont**)self, 1u);
        *(std._Aux_cont**)self = null;
    }

    internal static unsafe void GrowBitQueueMap(std.BitDeque* self, uint count)
    {
        byte*** map = (byte***)((byte*)self + 16);
        uint* mapSize = (uint*)((byte*)self + 20);
        std.DequeMapAllocator* mapAllocator = (std.DequeMapAllocator*)((byte*)self + 8);
        byte* none = null;
        uint increment = Math.Max(*mapSize / 2u, 8u);
        if (count < increment)
        {
            count = increment;
        }
        uint boxOffset = *(uint*)((byte*)self + 24) / 16u;
        byte** newMap = DequeMapAllocatorAllocate(mapAllocator, *mapSize + count);
        byte** next = CopyPointerRange(*map + boxOffset, *map + *mapSize, newMap + boxOffset, mapAllocator, default, default);
        if (boxOffset <= count)
        {
            next = CopyPointerRange(*map, *map + boxOffset, next, mapAllocator, default, default);
            FillPointerRange(next, count - boxOffset, &none, mapAllocator, default, default);
            FillPointerRange(newMap, boxOffset, &none, mapAllocator, default, default);
        }
        else
        {
            CopyPointerRange(*map, *map + count, next, mapAllocator, default, default);
            next = CopyPointerRange(*map + count, *map + boxOffset, newMap, mapAllocator, default, default);
            FillPointerRange(next, count, &none, mapAllocator, default, default);
        }
        if (*map != null)
        {
            DequeMapAllocatorDeallocate(mapAllocator, *map, *mapSize);
        }
        *map = newMap;
        *mapSize += count;
    }

    internal static unsafe void DequePushBack(BitQueue* queue, byte val)
    {
        std.BitDeque* d = (std.BitDeque*)queue;
        uint offset = *(uint*)((byte*)d + 24);
        uint size = *(uint*)((byte*)d + 28);
        if ((offset + size) % 16u == 0u && *(uint*)((byte*)d + 20) <= (size + 16u) / 16u)
        {
            GrowBitQueueMap(d, 1u);
        }
        uint newOffset = offset + size;
        uint block = newOffset / 16u;
        uint mapSize = *(uint*)((byte*)d + 20);
        if (mapSize <= block)
        {
            block -= mapSize;
        }
        byte** map = *(byte***)((byte*)d + 16);
        if (map[block] == null)
        {
            map[block] = ByteAllocatorAllocate((std.ByteAllocator*)((byte*)d + 12), 16u);
        }
        ConstructByte((std.ByteAllocator*)((byte*)d + 12), map[block] + newOffset % 16u, &val);
        *(uint*)((byte*)d + 28) = size + 1u;
    }

    internal static unsafe byte* DequeFront(std.BitDeque* self)
    {
        int* front = stackalloc int[2];
        BitDequeBegin(self, (std.BitDequeIterator*)front);
        return BitDequeIteratorDereference((std.BitDequeIterator*)front);
    }

    internal static unsafe void DequePopFront(std.BitDeque* self)
    {
        uint* offset = (uint*)((byte*)self + 24);
        uint* size = (uint*)((byte*)self + 28);
        *offset = *(uint*)((byte*)self + 20) * 16u <= *offset + 1u ? 0u : *offset + 1u;
        *size = *size - 1u;
        if (*size == 0u)
        {
            *offset = 0u;
        }
    }

    // A deque iterator: the deque's auxiliary object at 0, the offset at 4.
    internal static unsafe byte* DequeIteratorDereference(std.BitDequeConstIterator* self)
    {
        std.BitDeque* deque = (std.BitDeque*)GetAuxContainer(*(std._Aux_cont**)self);
        uint offset = *(uint*)((byte*)self + 4);
        uint block = offset / 16u;
        uint mapSize = *(uint*)((byte*)deque + 20);
        if (mapSize <= block)
        {
            block -= mapSize;
        }
        return (*(byte***)((byte*)deque + 16))[block] + offset % 16u;
    }

    internal static unsafe byte* AllocateBytes(uint count, byte* hint)
    {
        return (byte*)@new(count);
    }

    internal static unsafe byte** AllocateBytePointers(uint count, byte** hint)
    {
        return (byte**)@new(count * 4u);
    }

    internal static unsafe std._Aux_cont* AllocateAuxObjects(uint count, std._Aux_cont* hint)
    {
        return (std._Aux_cont*)@new(count * 4u);
    }

    internal static unsafe void FillPointers(byte** first, uint count, byte** val)
    {
        FillPointerValues(first, count, val, default(std._Range_checked_iterator_tag));
    }
}
