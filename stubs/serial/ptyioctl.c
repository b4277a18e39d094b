/*
 * Stand-in: gives a pseudo-terminal the modem lines of a serial port (for the printer stand-in's
 * COM ports under Mono). Loaded with LD_PRELOAD. ioctl calls the real ioctl; when that fails with
 * ENOTTY for TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC it answers itself: CTS and CD are always on, DSR
 * is on unless QUAVELOR_DSR is "0" (a busy printer), DTR and RTS are kept as the program sets them
 * (one set of bits for the whole process).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>

static int (*real_ioctl)(int, unsigned long, ...);
static int set_bits; /* DTR and RTS as set by the program */

int ioctl(int fd, unsigned long request, ...)
{
	va_list ap;
	void *arg;
	int ret, *p;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);

	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	ret = real_ioctl(fd, request, arg);
	if (ret != -1 || errno != ENOTTY)
		return ret;
	if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
		return ret;

	p = (int *)arg;
	switch (request) {
	case TIOCMGET:
		*p = set_bits | TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
		if (getenv("QUAVELOR_DSR") && strcmp(getenv("QUAVELOR_DSR"), "0") == 0)
			*p &= ~TIOCM_DSR;
		break;
	case TIOCMSET:
		set_bits = *p & (TIOCM_DTR | TIOCM_RTS);
		break;
	case TIOCMBIS:
		set_bits |= *p & (TIOCM_DTR | TIOCM_RTS);
		break;
	case TIOCMBIC:
		set_bits &= ~(*p & (TIOCM_DTR | TIOCM_RTS));
		break;
	}
	return 0;
}
