/*
 * Stands in for the reader's serial cable in tests and in the example: an LD_PRELOAD library that
 * lets Mono's real System.IO.Ports.SerialPort open a pseudo-terminal (one end of a socat pty pair).
 * Mono sets the DTR/RTS modem lines on every open, and a pty answers the modem-line ioctls
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) with ENOTTY, so Open() fails with "Inappropriate ioctl
 * for device". This ioctl calls the real one and turns ENOTTY on just those four requests into
 * success, TIOCMGET reporting no line set. Every other call passes through unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyshim/libptyshim.so stubs/ptyshim/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc;

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}
