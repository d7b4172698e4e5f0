/* Calling conventions of the Win32 and MSVC functions that the stand-ins replace: they differ
 * only on 32-bit x86; elsewhere every one is the platform's own. */
#ifndef STUBS_H
#define STUBS_H
#if defined(__i386__)
#define WINAPI __attribute__((stdcall))
#define THISCALL __attribute__((thiscall))
#else
#define WINAPI
#define THISCALL
#endif
#endif
