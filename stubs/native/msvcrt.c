/* Stand-in for the MSVC runtime functions that the activation library reaches and libc does not
 * do the same way: operator new and delete, pointer encoding, the CRT's exit-time cleanup,
 * memmove_s, the std::_Lockit locks and the reference count of a std::locale::facet.
 * Built into libstubs.so by scripts/setup.sh. */
#define _GNU_SOURCE
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include "stubs.h"

void *new(unsigned size) { return malloc(size ? size : 1); }
void delete(void *block) { free(block); }

/* EncodePointer: pointers kept in writable tables are stored mixed with a per-process secret. */
static uintptr_t secret;
static uintptr_t pointer_secret(void)
{
	if (secret == 0)
		secret = ((uintptr_t)getpid() * 2654435761u) | 1u;
	return secret;
}
void *_encode_pointer(void *ptr) { return (void *)((uintptr_t)ptr ^ pointer_secret()); }
void *_decode_pointer(void *ptr) { return (void *)((uintptr_t)ptr ^ pointer_secret()); }
void *_encoded_null(void) { return _encode_pointer(NULL); }
WINAPI void *EncodePointer(void *ptr) { return _encode_pointer(ptr); }
WINAPI void *DecodePointer(void *ptr) { return _decode_pointer(ptr); }

/* The CRT's cleanup without ending the process: what is buffered goes out. */
void _cexit(void) { fflush(NULL); }

int memmove_s(void *dest, unsigned size, const void *src, unsigned count)
{
	if (count == 0)
		return 0;
	if (dest == NULL || src == NULL)
		return EINVAL;
	if (size < count)
		return ERANGE;
	memmove(dest, src, count);
	return 0;
}

/* std::_Lockit: one recursive lock for each kind of shared runtime state. */
static pthread_mutex_t lockits[8];
static pthread_once_t lockits_once = PTHREAD_ONCE_INIT;
static void lockits_init(void)
{
	pthread_mutexattr_t attr;
	pthread_mutexattr_init(&attr);
	pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
	for (int i = 0; i < 8; i++)
		pthread_mutex_init(&lockits[i], &attr);
	pthread_mutexattr_destroy(&attr);
}
void LockitEnter(int kind) { pthread_once(&lockits_once, lockits_init); pthread_mutex_lock(&lockits[kind & 7]); }
void LockitLeave(int kind) { pthread_mutex_unlock(&lockits[kind & 7]); }

/* A std::locale::facet: its vtable at 0, its reference count at 4. The facet comes back once its
 * count drops to zero, for its owner to delete. */
THISCALL void *FacetDecref(void *facet)
{
	unsigned *refs = (unsigned *)((char *)facet + 4);
	if (0 < *refs && *refs < (unsigned)-1)
		--*refs;
	return *refs == 0 ? facet : NULL;
}

void DeleteArray(void *block) { free(block); }

/* BSTR: the length in bytes in the 4 bytes before the UTF-16 characters, which end with a 0. */
WINAPI unsigned short *SysAllocString(const unsigned short *text)
{
	unsigned length = 0;
	if (text == NULL)
		return NULL;
	while (text[length] != 0)
		length++;
	unsigned *block = malloc(4 + 2 * (length + 1));
	if (block == NULL)
		return NULL;
	*block = 2 * length;
	memcpy(block + 1, text, 2 * (length + 1));
	return (unsigned short *)(block + 1);
}

WINAPI void SysFreeString(unsigned short *bstr)
{
	if (bstr != NULL)
		free((unsigned *)bstr - 1);
}
