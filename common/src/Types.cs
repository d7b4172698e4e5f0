using System;
using System.Runtime.InteropServices;

// The native types and enums of the activation library that the parts use and none declares.
// Structs stay opaque (the code reaches their fields by byte offsets in the 32-bit layout)
// unless a local, a by-value copy or sizeof needs their size.

public enum ProdCode
{
	ChemUnknown = 200,
	ChemDraw = 201,
	ChemDrawPro = 202,
	ChemInk = 203,
	ChemDraw3D = 204,
	ChemOffice = 205,
	ChemFinder = 206,
	OpenIt = 207,
	eChemStandAlone = 208,
	eChemDrawPro = 209,
	eChemInkPro = 210,
	eChemStudent = 211,
	eChemDrawPro3D = 212,
	ChemDrawPro3D = 213,
	ChemDrawPro3DandOffice = 214,
	ChemDrawPro3Dx64 = 215,
	Draw2DX64 = 216,
	ThreeD32 = 217,
	ChemDrawPro3D32 = 218,
	ChemOffice32 = 219,
	Product14 = 220,
	Product15 = 221,
	Product16 = 222,
	ChemDraw3DandOffice = 223,
	ChemDraw3DandOffice32 = 224,
	Product18 = 225,
	Product19 = 226,
	Product20 = 227,
	Product21 = 228,
	Product22 = 229,
	Product23 = 230,
	Product25 = 231,
	Product26 = 232,
	Product29 = 233,
	ProEno = 234,
	CD = 235,
	CO = 236,
	PROD_BIOASSAY = 37,
	PROD_BIOREG = 38,
	PROD_BSDOWNLOADINFO = 39,
	PROD_CAS = 40,
	PROD_CBIC = 41,
	PROD_CBSIS = 42,
	PROD_CCDC = 43,
	PROD_CDBLADE = 44,
	PROD_CFWEB = 45,
	PROD_CHEM3D = 46,
	PROD_CHEM3DPRO = 47,
	PROD_CHEMBIODRAW = 48,
	PROD_CHEMBIOINFO = 49,
	PROD_CHEMBIOKNOW = 50,
	PROD_CHEMDRAW = 0,
	PROD_CHEMDRAWPROF = 30,
	PROD_CHEMDRAWSTD = 51,
	PROD_CHEMFINDER = 52,
	PROD_CHEMFINDERENT = 53,
	PROD_CHEMFINDERPRO = 54,
	PROD_CHEMINFO = 55,
	PROD_CHEMOFFICE = 56,
	PROD_CHEMOFFICEES = 57,
	PROD_CHEMOFFICEPRO = 58,
	PROD_CHEMOFFICEPROF = 31,
	PROD_CHEMOFFICESTD = 59,
	PROD_CROSSFIRE = 60,
	PROD_ECOWORK = 61,
	PROD_ENOTEBOOK = 62,
	PROD_INCHI = 63,
	PROD_LIBRARY_ANALYSIS = 64,
	PROD_MEDCHEM = 65,
	PROD_MEDCHEMENT = 66,
	PROD_NONEXISTENTPRODCODE = 91,
	PROD_OFFICEFINDER = 67,
	prodAccelrys = 68,
	prodBetaOneOffice = 69,
	prodChemAxon = 70,
	prodDataWarrior = 71,
	prodDeepViewInstrumentDataAdapter = 72,
	prodDerivative = 73,
	prodDocumentProcessingPlus = 74,
	prodELNBuilder = 75,
	prodExcelPlugin = 76,
	prodFoundation = 77,
	prodGeneric = 78,
	prodHierarchyServerToolkit = 79,
	prodHierarchyUtility = 80,
	prodHierarchyViewer = 81,
	prodIDBS = 82,
	prodInstrumentLink = 83,
	prodJChem = 84,
	prodKnime = 85,
	prodLinuxJChem = 86,
	prodMOL2CSV = 87,
	prodMoleculeML = 88,
	prodOpenBabel = 89,
	prodPDB2MOL = 90,
	prodPowerPoint = 92,
	prodProfessional = 93,
	prodSTNExpress = 94,
	prodSpotfire = 95,
	prodStandard = 96,
	prodSwivelPicker = 97,
	prodVirtualCompound = 98,
	prodWEBCHEMINFORS = 99,
	prodWebX = 100,
	prodWindowsMedia = 101,
	prodWindowsViewer = 102,
	prodWord = 103,
}

public enum LevCode
{
	Ent = 0,
	StOf = 3,
	Prof = 4,
	Mbrowser = 5,
	Professional = 6,
	Prime = 7,
	LEV_FOCUSEDACT = 2,
	LEV_STANDARD = 1,
	prodFull = 8,
	prodPerp = 9,
}

public enum OfficeVer
{
	OfficeANY = 0,
	OfficeV35 = 1,
	OfficeV40 = 2,
	OfficeV45 = 3,
	OfficeV50 = 4,
	OfficeV60 = 5,
	Office95 = 6,
	Office97 = 7,
	Office2000 = 8,
	Office2002 = 9,
	Office2003 = 10,
	Office2007 = 11,
	OfficeV13 = 12,
	Office2010 = 13,
	Office2013 = 14,
	Office2016 = 15,
	OfficeV17 = 16,
	OfficeV18 = 17,
	OfficeV19 = 18,
	OfficeV20 = 19,
	Office2001 = 20,
	Office2011 = 21,
	Office2014 = 22,
	Office2015 = 23,
	Office2019 = 24,
	Office2021 = 25,
	Office2024 = 26,
	Office2026 = 27,
	OfficeNewer = 28,
	OfficeXP = 29,
	VER_EXCEL2000 = 30,
	VER_EXCEL2007 = 31,
	VER_EXCEL2008 = 32,
	VER_EXCEL2009 = 33,
	VER_EXCEL2010 = 34,
	VER_EXCEL2011 = 35,
	VER_EXCEL2012 = 36,
	VER_EXCEL2013 = 37,
	VER_EXCEL2014 = 38,
	VER_EXCEL2015 = 39,
	VER_EXCEL2016 = 40,
	VER_EXCEL2017 = 41,
	VER_EXCEL2018 = 42,
	VER_EXCEL2019 = 43,
	VER_EXCEL97 = 44,
	VER_PROJECT98 = 45,
	VER_UNKNOWN = 46,
	VER_WORD98 = 47,
}

public enum ActivationReturnValue
{
	CANCEL_BUTTON,
	ACTIVATE_ONLINE,
	ACTIVATE_EMAIL,
	ACTIVATE_UPLOAD,
	ACTIVATE_LATER,
	DEACTIVATE_ONLINE,
	DEACTIVATE_EMAIL,
	DEACTIVATE_UPLOAD,
	DEACTIVATE_LATER,
	ACTIVATION_FAILED,
}

public enum SKUActivated
{
	Enterprise = 0,
	Standard = 1,
	Professional = 2,
	ProfessionalOffice = 3,
	SKU_ChemDrawProfessionalActivated = 4,
	SKU_ChemDrawStandardActivated = 5,
	SKU_DEVELOPERSPERP = 6,
	SKU_FocusedActivation = 7,
	SKU_PROFESSIONAL = 8,
	SKU_STANDARDLIC = 9,
	SKU_UnknownActivated = 10,
	SKU_WINVIEWER = 11,
}

public struct ProgInfo
{
	public struct ValidProductAndLevel { }
}

public struct UserInfo { }
public struct ActivationRegEntry { }
public struct FNELicense { }
public struct SKU_FNELicense { }
public struct FNEActivation { }
public struct FNEActivationHelperBase { }
public struct FNEActivationHelperWin { }
public struct ActivateCheck { }
public struct BitQueue { }
public struct CBlowFish { }
public struct HandleSlot { }
public struct SBlock { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
public struct tm { }
public struct _RTL_CRITICAL_SECTION { }
public struct _EXCEPTION_POINTERS { }
public struct _GUID { }
public struct _Mbstatet { }
public struct _WIN32_FIND_DATAA { }
public struct _bstr_t { public struct Data_t { } }
public struct _iobuf { }
public struct __std_exception_data { }
public struct HINSTANCE__ { }
public struct HWND__ { }
public struct IUnknown { }
public struct iw { }
public struct tagVARIANT { }

// A DOS path taken apart into its drive, folder, base name and extension.
public struct DosPath
{
	public enum DefaultBehaviorType { DEFAULT_BEHAVIOR, NO_DEFAULT_BEHAVIOR }
	public enum Part { DRIVE, DIR, BASE, EXT }
}
public struct Filename { }

// The FlexNet Embedded client's objects.
public struct flcCapabilityRequest { }
public struct flcCapabilityResponse { }
public struct flcComm { }
public struct flcDictionary { }
public struct flcError { }
public struct flcFeature { }
public struct flcFeatureCollection { }
public struct flcHostIds { }
public struct flcLicense { }
public struct flcLicensing { }
public struct flcStatusCollection { }
public enum FlcDictionaryValueType { FLC_DICTIONARY_STRING_VALUE = 1, FLC_DICTIONARY_INT_VALUE = 2 }
public enum FlcMachineType { FLC_MACHINE_TYPE_UNKNOWN, FLC_MACHINE_TYPE_PHYSICAL, FLC_MACHINE_TYPE_VIRTUAL }
public enum FlcMessageType { FLC_MESSAGE_TYPE_UNKNOWN, FLC_MESSAGE_TYPE_CAPABILITY_RESPONSE }
public struct _s__ThrowInfo { }

public enum __enative_startup_state
{
	__uninitialized,
	__initializing,
	__initialized,
}

public enum __scrt_native_startup_state
{
	uninitialized,
	initializing,
	initialized,
}

// The C++/CLI runtime support of a mixed-mode module.
namespace b
{
	public struct LanguageSupport { }
	public class ThisModule { }

	public class ModuleLoadException : Exception
	{
		public ModuleLoadException(string message) : base(message) { }
		public ModuleLoadException(string message, Exception innerException) : base(message, innerException) { }
	}

	public class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		public Exception NestedException { get; }

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	// The list of a module's uninitializers: each runs when its domain unloads or, in the default
	// domain, when the process exits.
	public class ModuleUninitializer
	{
		public static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		public void AddHandler(System.EventHandler handler)
		{
			if (System.AppDomain.CurrentDomain.IsDefaultAppDomain())
				System.AppDomain.CurrentDomain.ProcessExit += handler;
			else
				System.AppDomain.CurrentDomain.DomainUnload += handler;
		}
	}
	public class Progress
	{
		public enum State { Uninitialized, Started, Succeeded }
	}
}

namespace cs
{
	public struct CriticalSection { }
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	public struct CriticalSectionLocker { }
	public enum csMatchCase { csNoMatchCase, csMatchCase }
	public enum csWholeWordOnly { csNotWholeWordOnly, csWholeWordOnly }
}

namespace af
{
	public struct __clr_placement_new_t { }
}

namespace i
{
	public struct __clr_placement_new_t { }
}

namespace std
{
	public struct am { }
	public struct AssignOps { }
	public struct _Aux_cont { }
	public struct StreamBuf { }
	public struct codecvt_base { }
	public struct _Container_base0 { }
	public struct _Container_base12 { }
	public struct _Container_base_aux { }
	public struct _Container_proxy { }
	public struct CopyOps { }
	public struct WideCodecvt { }
	public struct ProductLevelVector { }
	public struct StringStream { }
	public struct StreamPos { }
	public struct Codecvt { }
	public struct cy { }
	public struct CharAllocator { }
	public struct IStream { }
	public struct OStream { public struct sentry { } }
	public struct IOStream { }
	public struct BasicIos { }
	public struct NarrowStringAllocator { }
	public struct ProductLevelAllocator { }
	public struct ei { }
	public struct ej { }
	public struct exception { }
	public struct _Fac_node { }
	public struct _Facet_base { }
	public struct LicenseVectorIterator { }
	public struct forward_iterator_tag { }
	public struct fx { }
	public struct IStringStream { }
	public struct fy { }
	public struct OFStream { }
	public struct IFStream { }
	public struct NarrowStringAppendCharsLambda { public struct __l2 { public struct cj { } } }
	public struct ga { }
	public struct gb { public enum _Initfl { _Newfl, _Openfl, _Closefl } }
	public struct AuxAllocator { public enum _Initfl { _Newfl, _Openfl, _Closefl } }
	public struct FileBuf { public enum _Initfl { _Newfl, _Openfl, _Closefl } }
	public struct gc { }
	public struct ge { }
	public struct gf { }
	public struct SkuLicenseVectorIterator { }
	public struct gm { }
	public struct go { }
	public struct NarrowStringAppendLambda { public struct __l2 { public struct ck { } } }
	public struct BitDequeAllocator { }
	public struct ContainerProxyOwner { }
	public struct LicenseConstIterator { }
	public struct StringBuf { }
	public struct hx { }
	public struct LicenseIterator { }
	public struct WideStringAppendLambda { public struct __l2 { public struct cm { } } }
	public struct Utf8Codecvt { }
	public struct ios_base { }
	public struct WideStringVector { }
	public struct WideStringVectorAllocator { }
	public struct _Iterator_base0 { }
	public struct _Iterator_base12 { }
	public struct _Iterator_base_aux { }
	public struct NarrowStringAssignCharsLambda { public struct __l2 { public struct ch { } } }
	public struct NarrowStringAssignLambda { public struct __l2 { public struct ci { } } }
	public struct SkuVector { }
	public struct SkuIterator { }
	public struct SkuConstIterator { }
	public struct SkuAllocator { }
	public struct SkuVectorVal { }
	public struct kp { }
	public struct BitDeque { }
	public struct ByteAllocator { }
	public struct BitDequeIterator { }
	public struct BitDequeConstIterator { }
	public struct DequeMapAllocator { }
	public struct WideStringAssignLambda { public struct __l2 { public struct cg { } } }
	public struct ProxyAllocator { }
	public struct locale { public struct facet { } public struct id { } public struct _Locimp { } }
	public struct logic_error { }
	public struct NarrowStringInsertLambda { public struct __l2 { public struct cp { } } }
	public struct _Nonscalar_ptr_iterator_tag { }
	public struct UninitializedLicenseBackout { }
	public struct WideStringInsertLambda { public struct __l2 { public struct il { } } }
	public struct NarrowStringPushBackLambda { public struct __l2 { public struct cl { } } }
	public struct SkuListConstIterator { }
	public struct SkuList { }
	public struct SkuListIterator { }
	public struct SkuHolder { }
	public struct WideStringPushBackLambda { public struct __l2 { public struct cf { } } }
	public struct NarrowStringReplaceLambda { public struct __l2 { public struct cnb { } public struct ex { } public struct oi { } } }
	public struct random_access_iterator_tag { }
	public struct _Range_checked_iterator_tag { }
	public struct runtime_error { }
	public struct _Scalar_ptr_iterator_tag { }
	public struct NarrowStringReallocGrowLambda { public struct __l11 { public struct co { } } }
	public struct _Unchanged_checked_iterator_base_type_tag { }
	public struct WideStringReallocGrowLambda { public struct __l11 { public struct ik { } } }
}

namespace System.Runtime.CompilerServices
{
	// Marks the method that runs when a part's module loads, as a C++/CLI module initializer does.
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	public sealed class ModuleInitializerAttribute : Attribute { }
}
