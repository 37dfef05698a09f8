/* Stands in for a serial line's modem lines on a pseudo-terminal: the modem-line ioctls that a
   pty refuses succeed, keeping the line state in memory (used via LD_PRELOAD). */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int rc = real(fd, request, arg);
	if (rc == -1 && (errno == ENOTTY || errno == EINVAL)) {
		switch (request) {
		case TIOCMGET: *(int *)arg = lines; return 0;
		case TIOCMSET: lines = *(int *)arg; return 0;
		case TIOCMBIS: lines |= *(int *)arg; return 0;
		case TIOCMBIC: lines &= ~*(int *)arg; return 0;
		}
	}
	return rc;
}
