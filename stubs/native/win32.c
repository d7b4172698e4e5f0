/* Stand-in for the Win32 and MSVC-runtime functions that the parts reach and libc does not do
 * the same way: critical sections (a recursive pthread mutex in the 24 bytes of a Win32
 * CRITICAL_SECTION) and the 64-bit time functions. Built into libstubs.so by scripts/setup.sh. */
#define _GNU_SOURCE
#define _FILE_OFFSET_BITS 64
#define _TIME_BITS 64
#include <pthread.h>
#include <stdint.h>
#include <time.h>
#include "stubs.h"

_Static_assert(sizeof(pthread_mutex_t) <= 24, "a CRITICAL_SECTION holds 24 bytes");

int WINAPI InitializeCriticalSectionAndSpinCount(pthread_mutex_t *cs, unsigned spin)
{
	pthread_mutexattr_t attr;
	(void)spin;
	pthread_mutexattr_init(&attr);
	pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
	pthread_mutex_init(cs, &attr);
	pthread_mutexattr_destroy(&attr);
	return 1;
}

void WINAPI EnterCriticalSection(pthread_mutex_t *cs) { pthread_mutex_lock(cs); }
void WINAPI LeaveCriticalSection(pthread_mutex_t *cs) { pthread_mutex_unlock(cs); }
void WINAPI DeleteCriticalSection(pthread_mutex_t *cs) { pthread_mutex_destroy(cs); }

/* The MSVC struct tm is the first nine ints of glibc's. */
int64_t _mktime64(int *msvc_tm)
{
	struct tm t = { 0 };
	t.tm_sec = msvc_tm[0]; t.tm_min = msvc_tm[1]; t.tm_hour = msvc_tm[2];
	t.tm_mday = msvc_tm[3]; t.tm_mon = msvc_tm[4]; t.tm_year = msvc_tm[5];
	t.tm_isdst = msvc_tm[8];
	time_t r = mktime(&t);
	if (r == (time_t)-1)
		return -1;
	msvc_tm[0] = t.tm_sec; msvc_tm[1] = t.tm_min; msvc_tm[2] = t.tm_hour;
	msvc_tm[3] = t.tm_mday; msvc_tm[4] = t.tm_mon; msvc_tm[5] = t.tm_year;
	msvc_tm[6] = t.tm_wday; msvc_tm[7] = t.tm_yday; msvc_tm[8] = t.tm_isdst;
	return (int64_t)r;
}

double _difftime64(int64_t later, int64_t earlier) { return (double)(later - earlier); }
