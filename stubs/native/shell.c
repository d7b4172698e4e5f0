/* Stand-in for the Win32 shell's SHMessageBoxCheckA: a question that the user may tell never to
 * ask again. Until then it is shown in a real window (xmessage) whose default button is OK; the
 * third button answers OK and keeps that choice under $HOME/.shmessageboxcheck, after which the
 * question is not shown and the caller's default answer comes back, as Windows does.
 * Built into libstubs.so by scripts/setup.sh. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <unistd.h>
#include "stubs.h"

#define IDOK 1
#define IDCANCEL 2

WINAPI int SHMessageBoxCheckA(void *hwnd, const char *text, const char *caption, unsigned type, int default_answer, const char *reg_val)
{
	char folder[512], kept[1024];
	const char *home = getenv("HOME");
	(void)hwnd; (void)type;
	snprintf(folder, sizeof folder, "%s/.shmessageboxcheck", home != NULL ? home : "/tmp");
	snprintf(kept, sizeof kept, "%s/%s", folder, reg_val);
	if (access(kept, F_OK) == 0)
		return default_answer;
	pid_t child = fork();
	if (child == 0) {
		execlp("xmessage", "xmessage", "-title", caption, "-center", "-default", "OK",
		       "-buttons", "OK:1,Cancel:2,OK and do not ask again:3", text, (char *)NULL);
		_exit(127);
	}
	int status;
	if (child < 0 || waitpid(child, &status, 0) < 0 || !WIFEXITED(status))
		return -1;
	switch (WEXITSTATUS(status)) {
	case 3:
		mkdir(folder, 0700);
		FILE *file = fopen(kept, "w");
		if (file != NULL)
			fclose(file);
		return IDOK;
	case 1:
		return IDOK;
	case 2:
		return IDCANCEL;
	default:
		return -1;
	}
}
