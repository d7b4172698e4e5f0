/* Stand-in for the MSVC runtime's wcslen as part 001 calls it: its wchar_t is 2 bytes (glibc's
 * is 4), so the characters are counted in 2-byte units up to the terminating zero. */
#include "stubs.h"

unsigned wcslen(const unsigned short *text)
{
	const unsigned short *end = text;
	while (*end != 0)
		end++;
	return (unsigned)(end - text);
}
