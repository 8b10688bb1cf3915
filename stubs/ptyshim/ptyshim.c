/*
 * Stand-in for the modem lines (DTR, RTS, CTS, DSR, CD) of a real serial port, which a
 * pseudo-terminal does not have. Loaded with LD_PRELOAD into Mono, it lets the modem-line ioctls
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed on a terminal that refuses them, so that
 * SerialPort.Open works on the IR stick stand-in's pty (stubs/irstick). Every other call, and
 * these calls on real ports, go to the C library unchanged.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

/* The lines the pty "has": the inputs read as set, the outputs as the program last set them. */
static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int result, saved;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	result = real_ioctl(fd, request, arg);
	if (result == -1 && (errno == ENOTTY || errno == EINVAL) && arg != NULL &&
	    (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		saved = errno;
		if (!isatty(fd)) {
			errno = saved;
			return result;
		}
		switch (request) {
		case TIOCMGET: *(int *)arg = lines; break;
		case TIOCMSET: lines = *(int *)arg | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR; break;
		case TIOCMBIS: lines |= *(int *)arg; break;
		case TIOCMBIC: lines &= ~*(int *)arg; break;
		}
		return 0;
	}
	return result;
}
