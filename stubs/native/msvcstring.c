/* Stand-in for the MSVC std::string members that the activation library imports, in the 28-byte
 * layout of its builds: the characters in place (16 bytes) or a pointer to them at 0, size at 16,
 * capacity at 20. Blocks come from malloc, as the library's own. Built into libstubs.so. */
#include <stdlib.h>
#include <string.h>
#include "stubs.h"

typedef struct {
	union { char chars[16]; char *ptr; } text;
	unsigned size, capacity, alloc;
} msvc_string;

static char *data(msvc_string *s) { return s->capacity < 16 ? s->text.chars : s->text.ptr; }

THISCALL const char *StringCStr(msvc_string *s) { return data(s); }

THISCALL int StringIsEmpty(msvc_string *s) { return s->size == 0; }

THISCALL msvc_string *AssignString(msvc_string *s, msvc_string *right)
{
	if (s == right)
		return s;
	if (s->capacity < right->size) {
		unsigned capacity = right->size | 15;
		char *block = malloc(capacity + 1);
		if (16 <= s->capacity)
			free(s->text.ptr);
		s->text.ptr = block;
		s->capacity = capacity;
	}
	memcpy(data(s), data(right), right->size);
	s->size = right->size;
	data(s)[s->size] = 0;
	return s;
}
