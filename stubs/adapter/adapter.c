/* Stand-in for a USB serial adapter, loaded with LD_PRELOAD into the program. A pseudo-terminal refuses the
 * modem-control and serial-settings ioctls with ENOTTY, which Mono's SerialPort needs to open a port at 250000 baud;
 * here they succeed as on a USB adapter. Every other call goes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <linux/serial.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == 0 || errno != ENOTTY)
        return result;
    switch (request) {
    case TIOCMGET:
        *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCGSERIAL:
        /* 24 MHz: 250000 baud is divisor 96. */
        memset(arg, 0, sizeof(struct serial_struct));
        ((struct serial_struct *)arg)->baud_base = 24000000;
        return 0;
    case TIOCMBIS:
    case TIOCMBIC:
    case TIOCMSET:
    case TIOCSSERIAL:
        return 0;
    }
    return result;
}
