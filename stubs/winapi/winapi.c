/*
 * STAND-IN, NOT A WINDOWS LIBRARY.
 *
 * This small library stands in for the Windows DLLs that the Quavelor
 * configuration utility calls through DllImport, so the program can run under
 * Mono on Linux: winspool.drv (print spooler), ddkfglmon.dll (Quavelor port
 * monitor), hid.dll, setupapi.dll, kernel32.dll (CreateFile/ReadFile/WriteFile/
 * CloseHandle), inpout32.dll (parallel port registers) and winmm.dll
 * (PlaySound).  It exports only the functions those declarations call, with
 * their Windows signatures and structure layouts (x86_64).  Mono finds it as
 * lib<name>.so through the symlinks that stubs/Makefile makes.
 *
 * There is one printer queue.  Printer data goes over TCP to the printer
 * stand-in on 127.0.0.1 (port 9100 or $QUAVELOR_PRINTER_PORT); what it sends
 * back is what ReadPrinter, ReceiveData and ReadFile return.
 *
 * Environment:
 *   QUAVELOR_PRINTER_PORT        TCP port of the printer stand-in (9100)
 *   QUAVELOR_PRINTER_ATTRIBUTES  PRINTER_INFO_2.Attributes, decimal (2050 =
 *                                DIRECT | ENABLE_BIDI); wins over SetPrinter
 *   QUAVELOR_HID_PRINTERS        HID printers as serial:productid pairs
 *                                ("12345:0x201,67890:0x202"; "" = none)
 *   QUAVELOR_USB_PRINTERS        number of USB printing support printers (1)
 *   QUAVELOR_LPT_STATUS          value Inp32 returns, decimal (223 = 0xDF,
 *                                ready; 80 not ready; 120 paper out)
 *
 * Windows error codes are left in errno, which Mono reports through
 * Marshal.GetLastWin32Error() for SetLastError=true imports.
 */
#include <arpa/inet.h>
#include <errno.h>
#include <netinet/in.h>
#include <netinet/tcp.h>
#include <poll.h>
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>
#include <fcntl.h>

#define EXPORT __attribute__((visibility("default")))

typedef int BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;
typedef void *HANDLE;
#define TRUE 1
#define FALSE 0
#define INVALID_HANDLE_VALUE ((HANDLE)(intptr_t)-1)

/* Windows error codes */
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_READY 21
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_LEVEL 124
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_DEVICE_NOT_CONNECTED 1167

#define PRINTER_ACCESS_ADMINISTER 0x4
#define PRINTER_ACCESS_USE 0x8
#define PRINTER_STATUS_PAUSED 0x1
#define PRINTER_STATUS_OFFLINE 0x80
#define PRINTER_ATTRIBUTE_DIRECT 0x2
#define PRINTER_ATTRIBUTE_ENABLE_BIDI 0x800
#define DM_OUT_BUFFER 2
#define DM_IN_BUFFER 8

#define QUAVELOR_VID 0x0A23
#define SHARED_READ_WAIT_MS 50
#define FILE_READ_WAIT_MS 100
#define CONNECT_RETRY_MS 1000

typedef struct {
    uint32_t Data1;
    uint16_t Data2, Data3;
    uint8_t Data4[8];
} GUID;

static const GUID hid_guid = {0x4d1e55b2, 0xf16f, 0x11cf,
                              {0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30}};
static const GUID usbprint_guid = {0x28d78fad, 0x5a12, 0x11d1,
                                   {0xae, 0x5b, 0x00, 0x00, 0xf8, 0x03, 0xa8, 0xc2}};

/* DEVMODEA as RawPrinterHelper.structDevMode lays it out (148 bytes). */
typedef struct {
    char dmDeviceName[32];
    uint16_t dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    uint32_t dmFields;
    int16_t dmOrientation, dmPaperSize, dmPaperLength, dmPaperWidth, dmScale,
        dmCopies, dmDefaultSource, dmPrintQuality, dmColor, dmDuplex,
        dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    uint16_t dmLogPixels;
    uint32_t dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmNup, dmDisplayFrequency,
        dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1,
        dmReserved2;
} DEVMODEA;
_Static_assert(sizeof(DEVMODEA) == 148, "DEVMODEA layout");

typedef struct {
    char *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName,
        *pComment, *pLocation;
    DEVMODEA *pDevMode;
    char *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    int32_t Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status,
        cJobs, AveragePPM;
} PRINTER_INFO_2A;
_Static_assert(sizeof(PRINTER_INFO_2A) == 136, "PRINTER_INFO_2 layout");

typedef struct {
    uint32_t Size;
    uint16_t VendorID, ProductID, VersionNumber;
} HIDD_ATTRIBUTES;

typedef struct {
    DWORD cbSize;
    GUID InterfaceClassGuid;
    DWORD Flags;
    uintptr_t Reserved;
} SP_DEVICE_INTERFACE_DATA;
_Static_assert(sizeof(SP_DEVICE_INTERFACE_DATA) == 32, "SP_DEVICE_INTERFACE_DATA");

typedef struct {
    DWORD cbSize;
    GUID ClassGuid;
    DWORD DevInst;
    uintptr_t Reserved;
} SP_DEVINFO_DATA;

/* ---------------------------------------------------------------- state */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

/* Handles are numbers that grow and are never reused, so closing a stale
 * handle twice cannot close a newer one. */
#define NSLOTS 64
#define PRINTER_BASE 0x51000
#define FILE_BASE 0x52000
#define DEVINFO_BASE 0x53000

struct printer_handle {
    long id;                /* 0 = free slot */
    int is_port;            /* opened as "<port>, Port" (read side) */
    DWORD access;           /* PRINTER_DEFAULTS.DesiredAccess, USE without one */
};
struct file_handle {
    long id;
    int fd;
    int kind;               /* 'H' HID, 'U' USB print, 'L' LPT */
    int product;
    char serial[64];
};
struct devinfo_handle {
    long id;
    int is_hid;
    int last_index;
};

static struct printer_handle printers[NSLOTS];
static struct file_handle files[NSLOTS];
static struct devinfo_handle devinfos[NSLOTS];
static long next_printer_id = PRINTER_BASE, next_file_id = FILE_BASE,
            next_devinfo_id = DEVINFO_BASE;

static char queue_name[256] = "Quavelor";
static int stored_status;        /* set by SetPrinter; OFFLINE is live */
static int stored_attributes = -1; /* -1: from the environment, which wins when set */
static int next_job_id = 1;
static int open_docs;
static DEVMODEA devmode;
static int devmode_ready;

static int shared_fd = -1;       /* spooler side connection */
static long long last_failed_connect_ms = -1000000;

static long long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (long long)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static BOOL fail(int code)
{
    errno = code;
    return FALSE;
}

static BOOL ok(void)
{
    errno = 0;
    return TRUE;
}

static long env_long(const char *name, long dflt)
{
    const char *s = getenv(name);
    char *end;
    long v;
    if (!s || !*s)
        return dflt;
    v = strtol(s, &end, 0);
    return end == s ? dflt : v;
}

/* Pick a free slot, or the oldest one when all are taken. */
#define PICK_SLOT(table, out)                                   \
    do {                                                        \
        int i_, best_ = 0;                                      \
        for (i_ = 0; i_ < NSLOTS; i_++) {                       \
            if (table[i_].id == 0) { best_ = i_; break; }       \
            if (table[i_].id < table[best_].id) best_ = i_;     \
        }                                                       \
        out = &table[best_];                                    \
    } while (0)

#define FIND_SLOT(table, h, out)                                \
    do {                                                        \
        int i_;                                                 \
        long id_ = (long)(intptr_t)(h);                         \
        out = NULL;                                             \
        for (i_ = 0; id_ != 0 && i_ < NSLOTS; i_++)             \
            if (table[i_].id == id_) { out = &table[i_]; break; } \
    } while (0)

/* ---------------------------------------------------------------- TCP */

static int tcp_connect(void)
{
    struct sockaddr_in sa;
    struct pollfd pfd;
    struct timeval tv = {5, 0};
    int fd, err = 0, one = 1, flags;
    socklen_t len = sizeof err;

    memset(&sa, 0, sizeof sa);
    sa.sin_family = AF_INET;
    sa.sin_port = htons((uint16_t)env_long("QUAVELOR_PRINTER_PORT", 9100));
    sa.sin_addr.s_addr = htonl(INADDR_LOOPBACK);

    fd = socket(AF_INET, SOCK_STREAM | SOCK_CLOEXEC, 0);
    if (fd < 0)
        return -1;
    flags = fcntl(fd, F_GETFL);
    fcntl(fd, F_SETFL, flags | O_NONBLOCK);
    if (connect(fd, (struct sockaddr *)&sa, sizeof sa) < 0) {
        if (errno != EINPROGRESS)
            goto bad;
        pfd.fd = fd;
        pfd.events = POLLOUT;
        if (poll(&pfd, 1, 500) <= 0)
            goto bad;
        if (getsockopt(fd, SOL_SOCKET, SO_ERROR, &err, &len) < 0 || err)
            goto bad;
    }
    fcntl(fd, F_SETFL, flags);
    setsockopt(fd, IPPROTO_TCP, TCP_NODELAY, &one, sizeof one);
    setsockopt(fd, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
    return fd;
bad:
    close(fd);
    return -1;
}

/* 1 if the peer has closed the connection (or it failed), else 0. */
static int tcp_dead(int fd)
{
    char c;
    ssize_t n = recv(fd, &c, 1, MSG_PEEK | MSG_DONTWAIT);
    if (n > 0)
        return 0;
    if (n < 0 && (errno == EAGAIN || errno == EWOULDBLOCK || errno == EINTR))
        return 0;
    return 1;
}

static int send_all(int fd, const void *buf, size_t len)
{
    const char *p = buf;
    while (len > 0) {
        ssize_t n = send(fd, p, len, MSG_NOSIGNAL);
        if (n < 0) {
            if (errno == EINTR)
                continue;
            return -1;
        }
        p += n;
        len -= (size_t)n;
    }
    return 0;
}

/* Make sure the spooler connection is up (lock held).  A failed connect is
 * not retried for CONNECT_RETRY_MS. */
static int shared_connected(void)
{
    if (shared_fd >= 0 && tcp_dead(shared_fd)) {
        close(shared_fd);
        shared_fd = -1;
    }
    if (shared_fd < 0 && now_ms() - last_failed_connect_ms >= CONNECT_RETRY_MS) {
        shared_fd = tcp_connect();
        if (shared_fd < 0)
            last_failed_connect_ms = now_ms();
    }
    return shared_fd >= 0;
}

static void shared_drop(void)
{
    if (shared_fd >= 0)
        close(shared_fd);
    shared_fd = -1;
}

/* Read what the printer stand-in sent on the spooler connection, waiting at
 * most SHARED_READ_WAIT_MS.  Returns the count, 0 for nothing, -1 when there
 * is no connection. */
static int shared_read(void *buf, size_t len)
{
    int waited;
    for (waited = 0;; waited += 5) {
        ssize_t n;
        pthread_mutex_lock(&lock);
        if (shared_fd < 0) {
            pthread_mutex_unlock(&lock);
            return -1;
        }
        n = recv(shared_fd, buf, len, MSG_DONTWAIT);
        if (n == 0 || (n < 0 && errno != EAGAIN && errno != EWOULDBLOCK &&
                       errno != EINTR)) {
            shared_drop();
            pthread_mutex_unlock(&lock);
            return -1;
        }
        pthread_mutex_unlock(&lock);
        if (n > 0)
            return (int)n;
        if (waited >= SHARED_READ_WAIT_MS)
            return 0;
        usleep(5000);
    }
}

/* ---------------------------------------------------------------- winspool */

static void init_devmode(void)
{
    size_t n = strlen(queue_name);
    if (devmode_ready)
        return;
    memset(&devmode, 0, sizeof devmode);
    memcpy(devmode.dmDeviceName, queue_name, n < 31 ? n : 31);
    devmode.dmSpecVersion = 0x0401;
    devmode.dmSize = sizeof devmode;
    devmode.dmFields = 0x1 | 0x2 | 0x100 | 0x10000; /* orientation, paper, copies, form */
    devmode.dmOrientation = 1;
    devmode.dmPaperSize = 1;
    devmode.dmCopies = 1;
    snprintf(devmode.dmFormName, sizeof devmode.dmFormName, "Letter");
    devmode_ready = 1;
}

EXPORT BOOL OpenPrinterA(const char *name, HANDLE *ph, void *pDefault)
{
    struct printer_handle *p;
    size_t len;
    if (!ph)
        return fail(ERROR_INVALID_PARAMETER);
    *ph = NULL;
    if (!name || !*name)
        return fail(ERROR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    PICK_SLOT(printers, p);
    p->id = next_printer_id++;
    len = strlen(name);
    p->is_port = len >= 6 && strcmp(name + len - 6, ", Port") == 0;
    /* PRINTER_DEFAULTS: pDatatype, pDevMode, DesiredAccess */
    p->access = pDefault ? *(DWORD *)((char *)pDefault + 2 * sizeof(void *)) : PRINTER_ACCESS_USE;
    if (!p->is_port) {
        snprintf(queue_name, sizeof queue_name, "%s", name);
        init_devmode();
    }
    *ph = (HANDLE)(intptr_t)p->id;
    pthread_mutex_unlock(&lock);
    return ok();
}

static struct printer_handle *find_printer(HANDLE h)
{
    struct printer_handle *p;
    FIND_SLOT(printers, h, p);
    return p;
}

/* Functions that only need a valid handle. */
static BOOL printer_ok(HANDLE h)
{
    BOOL r;
    pthread_mutex_lock(&lock);
    r = find_printer(h) != NULL;
    pthread_mutex_unlock(&lock);
    return r ? ok() : fail(ERROR_INVALID_HANDLE);
}

EXPORT BOOL ClosePrinter(HANDLE h)
{
    struct printer_handle *p;
    pthread_mutex_lock(&lock);
    p = find_printer(h);
    if (p)
        p->id = 0;
    pthread_mutex_unlock(&lock);
    return p ? ok() : fail(ERROR_INVALID_HANDLE);
}

EXPORT DWORD StartDocPrinterA(HANDLE h, DWORD level, void *docinfo)
{
    DWORD job = 0;
    (void)level;
    (void)docinfo;
    pthread_mutex_lock(&lock);
    if (find_printer(h)) {
        job = (DWORD)next_job_id++;
        open_docs++;
    }
    pthread_mutex_unlock(&lock);
    errno = job ? 0 : ERROR_INVALID_HANDLE;
    return job;
}

EXPORT BOOL EndDocPrinter(HANDLE h)
{
    BOOL r = printer_ok(h);
    pthread_mutex_lock(&lock);
    if (r && open_docs > 0)
        open_docs--;
    pthread_mutex_unlock(&lock);
    return r;
}

EXPORT BOOL StartPagePrinter(HANDLE h) { return printer_ok(h); }
EXPORT BOOL EndPagePrinter(HANDLE h) { return printer_ok(h); }

EXPORT BOOL WritePrinter(HANDLE h, const void *buf, DWORD cb, DWORD *written)
{
    int err = 0;
    if (written)
        *written = 0;
    pthread_mutex_lock(&lock);
    if (!find_printer(h))
        err = ERROR_INVALID_HANDLE;
    else if (!shared_connected())
        err = ERROR_NOT_READY;
    else if (cb > 0 && send_all(shared_fd, buf, cb) < 0) {
        shared_drop();
        err = ERROR_NOT_READY;
    } else if (written)
        *written = cb;
    pthread_mutex_unlock(&lock);
    return err ? fail(err) : ok();
}

EXPORT BOOL ReadPrinter(HANDLE h, void *buf, DWORD cb, DWORD *nread)
{
    int n;
    if (nread)
        *nread = 0;
    if (!printer_ok(h))
        return FALSE;
    n = shared_read(buf, cb);
    if (n < 0)
        return fail(ERROR_NOT_READY);
    if (nread)
        *nread = (DWORD)n;
    return ok();
}

/* ddkfglmon: what the printer sent back, into a 1024-byte buffer. */
EXPORT int ReceiveData(const char *port, uint8_t *buf)
{
    int n;
    (void)port;
    if (!buf)
        return 0;
    n = shared_read(buf, 1024);
    errno = 0;
    return n > 0 ? n : 0;
}

/* Status as GetPrinter reports it (lock held). */
static int current_status(void)
{
    int status = stored_status & ~PRINTER_STATUS_OFFLINE;
    if (!shared_connected())
        status |= PRINTER_STATUS_OFFLINE;
    return status;
}

static char *put_string(char **pos, const char *s)
{
    char *start = *pos;
    size_t n = strlen(s) + 1;
    memcpy(start, s, n);
    *pos += n;
    return start;
}

EXPORT BOOL GetPrinterA(HANDLE h, DWORD level, uint8_t *p, DWORD cb, DWORD *needed)
{
    static const char *port = "USB001", *driver = "Quavelor", *processor = "winprint",
                      *datatype = "RAW", *empty = "";
    DWORD size;
    int status, offline;

    pthread_mutex_lock(&lock);
    if (!find_printer(h)) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_HANDLE);
    }
    if (level == 2)
        size = sizeof(PRINTER_INFO_2A) + sizeof(DEVMODEA) + strlen(queue_name) + 1 + strlen(port) + 1 +
               strlen(driver) + 1 + strlen(processor) + 1 + strlen(datatype) + 1 +
               strlen(empty) + 1;
    else if (level == 6)
        size = 4;
    else {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_LEVEL);
    }
    if (needed)
        *needed = size;
    if (!p || cb < size) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INSUFFICIENT_BUFFER);
    }

    status = current_status();
    offline = status & PRINTER_STATUS_OFFLINE;
    if (level == 6) {
        memcpy(p, &status, 4);
    } else {
        PRINTER_INFO_2A *pi = (PRINTER_INFO_2A *)p;
        char *pos = (char *)p + sizeof *pi + sizeof(DEVMODEA), *e;
        memset(pi, 0, sizeof *pi);
        init_devmode();
        pi->pServerName = NULL;
        pi->pPrinterName = put_string(&pos, queue_name);
        pi->pPortName = put_string(&pos, port);
        pi->pDriverName = put_string(&pos, driver);
        pi->pPrintProcessor = put_string(&pos, processor);
        pi->pDatatype = put_string(&pos, datatype);
        e = put_string(&pos, empty);
        pi->pShareName = pi->pComment = pi->pLocation = e;
        pi->pSepFile = pi->pParameters = e;
        pi->pDevMode = memcpy(pi + 1, &devmode, sizeof devmode);
        pi->Attributes = stored_attributes >= 0 && !getenv("QUAVELOR_PRINTER_ATTRIBUTES")
                             ? stored_attributes
                             : (int32_t)env_long("QUAVELOR_PRINTER_ATTRIBUTES",
                                                 PRINTER_ATTRIBUTE_DIRECT |
                                                     PRINTER_ATTRIBUTE_ENABLE_BIDI);
        pi->Priority = pi->DefaultPriority = 1;
        pi->Status = status;
        pi->cJobs = open_docs;
    }
    pthread_mutex_unlock(&lock);
    /* The program's reader thread asks for the status in a loop without a
     * pause; while the printer can't be reached, slow that loop down a bit. */
    if (offline)
        usleep(10000);
    return ok();
}

/* Level 0: a printer control command; PRINTER_CONTROL_SET_STATUS (4) takes
 * the status from the DWORD the buffer points to.  Level 2: the settings
 * (DEVMODE, attributes, status).  Both need PRINTER_ACCESS_ADMINISTER. */
EXPORT BOOL SetPrinterA(HANDLE h, DWORD level, uint8_t *p, DWORD cmd)
{
    int err = 0;
    struct printer_handle *ph;
    pthread_mutex_lock(&lock);
    ph = find_printer(h);
    if (!ph)
        err = ERROR_INVALID_HANDLE;
    else if ((level == 0 || level == 2) && !(ph->access & PRINTER_ACCESS_ADMINISTER))
        err = ERROR_ACCESS_DENIED;
    else if (level == 0) {
        if (cmd == 1)
            stored_status |= PRINTER_STATUS_PAUSED;
        else if (cmd == 2)
            stored_status &= ~PRINTER_STATUS_PAUSED;
        else if (cmd == 4) {
            if (p)
                stored_status = *(int32_t *)p & ~PRINTER_STATUS_OFFLINE;
            else
                err = ERROR_INVALID_PARAMETER;
        } else if (cmd != 3)
            err = ERROR_INVALID_PARAMETER;
    } else if (level == 2) {
        PRINTER_INFO_2A *pi = (PRINTER_INFO_2A *)p;
        if (!pi)
            err = ERROR_INVALID_PARAMETER;
        else {
            init_devmode();
            if (pi->pDevMode && pi->pDevMode != &devmode)
                memcpy(&devmode, pi->pDevMode, sizeof devmode);
            stored_attributes = pi->Attributes;
            stored_status = pi->Status & ~PRINTER_STATUS_OFFLINE;
        }
    } else
        err = ERROR_INVALID_LEVEL;
    pthread_mutex_unlock(&lock);
    return err ? fail(err) : ok();
}

EXPORT int DocumentPropertiesA(HANDLE hwnd, HANDLE h, const char *name, void *out,
                               const void *in, DWORD mode)
{
    (void)hwnd;
    (void)name;
    pthread_mutex_lock(&lock);
    if (!find_printer(h)) {
        pthread_mutex_unlock(&lock);
        errno = ERROR_INVALID_HANDLE;
        return -1;
    }
    init_devmode();
    if (mode == 0) {
        pthread_mutex_unlock(&lock);
        errno = 0;
        return (int)sizeof devmode;
    }
    /* The settings stay the printer's until SetPrinter level 2 stores them. */
    if ((mode & DM_OUT_BUFFER) && out)
        memmove(out, (mode & DM_IN_BUFFER) && in ? in : (const void *)&devmode, sizeof devmode);
    pthread_mutex_unlock(&lock);
    errno = 0;
    return 1; /* IDOK */
}

/* ---------------------------------------------------------------- devices */

struct device {
    int is_hid;
    int product;
    char serial[64];
    char path[160];
};

/* HID printers from QUAVELOR_HID_PRINTERS, then USB printing support
 * printers from QUAVELOR_USB_PRINTERS.  Returns the count. */
static int list_devices(struct device *d, int max)
{
    const char *s = getenv("QUAVELOR_HID_PRINTERS");
    int n = 0, i, usb;
    char buf[512], *tok, *save;

    if (!s)
        s = "12345:0x201,67890:0x202";
    snprintf(buf, sizeof buf, "%s", s);
    for (tok = strtok_r(buf, ", ", &save); tok && n < max; tok = strtok_r(NULL, ", ", &save)) {
        char *colon = strchr(tok, ':');
        if (!colon || colon == tok)
            continue;
        *colon = 0;
        d[n].is_hid = 1;
        d[n].product = (int)strtol(colon + 1, NULL, 0) & 0xffff;
        snprintf(d[n].serial, sizeof d[n].serial, "%s", tok);
        snprintf(d[n].path, sizeof d[n].path,
                 "\\\\?\\hid#vid_0a23&pid_%04x#%s#{4d1e55b2-f16f-11cf-88cb-001111000030}",
                 d[n].product, d[n].serial);
        n++;
    }
    usb = (int)env_long("QUAVELOR_USB_PRINTERS", 1);
    for (i = 0; i < usb && n < max; i++) {
        d[n].is_hid = 0;
        d[n].product = 0x0201;
        snprintf(d[n].serial, sizeof d[n].serial, "%04d", i + 1);
        snprintf(d[n].path, sizeof d[n].path,
                 "\\\\?\\usb#vid_0a23&pid_%04x#%s#{28d78fad-5a12-11d1-ae5b-0000f803a8c2}",
                 d[n].product, d[n].serial);
        n++;
    }
    return n;
}

/* The index-th device of one class, or NULL. */
static struct device *class_device(struct device *all, int n, int is_hid, int index)
{
    int i;
    for (i = 0; i < n; i++)
        if (all[i].is_hid == is_hid && index-- == 0)
            return &all[i];
    return NULL;
}

/* UTF-16 to UTF-8 (out has room for size bytes). */
static void utf16_to_utf8(const WCHAR *w, char *out, size_t size)
{
    size_t o = 0;
    while (w && *w && o + 5 < size) {
        uint32_t c = *w++;
        if (c >= 0xD800 && c < 0xDC00 && *w >= 0xDC00 && *w < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*w++ - 0xDC00);
        if (c < 0x80)
            out[o++] = (char)c;
        else if (c < 0x800) {
            out[o++] = (char)(0xC0 | c >> 6);
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[o++] = (char)(0xE0 | c >> 12);
            out[o++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xF0 | c >> 18);
            out[o++] = (char)(0x80 | (c >> 12 & 0x3F));
            out[o++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
}

static int is_guid(const GUID *g, const GUID *want)
{
    return g && memcmp(g, want, sizeof *g) == 0;
}

EXPORT void HidD_GetHidGuid(GUID *g)
{
    if (g)
        *g = hid_guid;
}

EXPORT HANDLE SetupDiGetClassDevsW(const GUID *g, const WCHAR *enumerator, HANDLE hwnd,
                                   DWORD flags)
{
    struct devinfo_handle *d;
    HANDLE h;
    (void)enumerator;
    (void)hwnd;
    (void)flags;
    if (!is_guid(g, &hid_guid) && !is_guid(g, &usbprint_guid)) {
        errno = ERROR_INVALID_PARAMETER;
        return INVALID_HANDLE_VALUE;
    }
    pthread_mutex_lock(&lock);
    PICK_SLOT(devinfos, d);
    d->id = next_devinfo_id++;
    d->is_hid = is_guid(g, &hid_guid);
    d->last_index = -1;
    h = (HANDLE)(intptr_t)d->id;
    pthread_mutex_unlock(&lock);
    errno = 0;
    return h;
}

EXPORT BOOL SetupDiDestroyDeviceInfoList(HANDLE h)
{
    struct devinfo_handle *d;
    pthread_mutex_lock(&lock);
    FIND_SLOT(devinfos, h, d);
    if (d)
        d->id = 0;
    pthread_mutex_unlock(&lock);
    return d ? ok() : fail(ERROR_INVALID_HANDLE);
}

EXPORT BOOL SetupDiEnumDeviceInterfaces(HANDLE h, void *devInfoData, const GUID *g,
                                        DWORD index, SP_DEVICE_INTERFACE_DATA *data)
{
    struct devinfo_handle *d;
    struct device all[24];
    int n, is_hid;
    (void)devInfoData;
    pthread_mutex_lock(&lock);
    FIND_SLOT(devinfos, h, d);
    if (!d) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_HANDLE);
    }
    is_hid = g ? is_guid(g, &hid_guid) : d->is_hid;
    if (g && !is_hid && !is_guid(g, &usbprint_guid)) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_NO_MORE_ITEMS);
    }
    n = list_devices(all, 24);
    if (!data || !class_device(all, n, is_hid, (int)index)) {
        pthread_mutex_unlock(&lock);
        return fail(data ? ERROR_NO_MORE_ITEMS : ERROR_INVALID_PARAMETER);
    }
    d->is_hid = is_hid;
    d->last_index = (int)index;
    pthread_mutex_unlock(&lock);
    data->InterfaceClassGuid = is_hid ? hid_guid : usbprint_guid;
    data->Flags = 1; /* SPINT_ACTIVE */
    data->Reserved = (uintptr_t)index + 1;
    return ok();
}

EXPORT BOOL SetupDiGetDeviceInterfaceDetailW(HANDLE h, SP_DEVICE_INTERFACE_DATA *data,
                                             void *detail, DWORD detailSize,
                                             DWORD *requiredSize, SP_DEVINFO_DATA *devInfoData)
{
    struct devinfo_handle *d;
    struct device all[24], *dev = NULL;
    int n, index, is_hid;
    size_t len, i;
    DWORD need;

    pthread_mutex_lock(&lock);
    FIND_SLOT(devinfos, h, d);
    if (!d) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_HANDLE);
    }
    is_hid = d->is_hid;
    if (data && is_guid(&data->InterfaceClassGuid, &hid_guid))
        is_hid = 1;
    else if (data && is_guid(&data->InterfaceClassGuid, &usbprint_guid))
        is_hid = 0;
    index = data && data->Reserved > 0 ? (int)data->Reserved - 1 : d->last_index;
    n = list_devices(all, 24);
    dev = class_device(all, n, is_hid, index);
    if (!dev)
        dev = class_device(all, n, d->is_hid, d->last_index);
    pthread_mutex_unlock(&lock);
    if (!dev)
        return fail(ERROR_INVALID_PARAMETER);

    len = strlen(dev->path);
    need = (DWORD)(4 + 2 * (len + 1));
    if (requiredSize)
        *requiredSize = need;
    if (!detail || detailSize < need)
        return fail(ERROR_INSUFFICIENT_BUFFER);
    for (i = 0; i <= len; i++) {
        WCHAR c = (uint8_t)dev->path[i];
        memcpy((char *)detail + 4 + 2 * i, &c, 2);
    }
    if (devInfoData) {
        devInfoData->ClassGuid = is_hid ? hid_guid : usbprint_guid;
        devInfoData->DevInst = (DWORD)(index + 1);
    }
    return ok();
}

/* ---------------------------------------------------------------- kernel32 */

static HANDLE create_file(const char *name)
{
    struct device all[24];
    struct file_handle *f;
    int n, i, kind = 0, product = 0, fd;
    const char *serial = "";
    const char *lpt = name;
    HANDLE h;

    if (!name) {
        errno = ERROR_INVALID_PARAMETER;
        return INVALID_HANDLE_VALUE;
    }
    if (strncmp(lpt, "\\\\.\\", 4) == 0)
        lpt += 4;
    if (strlen(lpt) == 4 && strncasecmp(lpt, "LPT", 3) == 0 && lpt[3] >= '1' && lpt[3] <= '4')
        kind = 'L';
    pthread_mutex_lock(&lock);
    n = list_devices(all, 24);
    pthread_mutex_unlock(&lock);
    for (i = 0; !kind && i < n; i++)
        if (strcasecmp(name, all[i].path) == 0) {
            kind = all[i].is_hid ? 'H' : 'U';
            product = all[i].product;
            serial = all[i].serial;
        }
    if (!kind) {
        errno = ERROR_FILE_NOT_FOUND;
        return INVALID_HANDLE_VALUE;
    }
    fd = tcp_connect();
    if (fd < 0) {
        errno = ERROR_DEVICE_NOT_CONNECTED;
        return INVALID_HANDLE_VALUE;
    }
    pthread_mutex_lock(&lock);
    PICK_SLOT(files, f);
    if (f->id && f->fd >= 0)
        close(f->fd);
    f->id = next_file_id++;
    f->fd = fd;
    f->kind = kind;
    f->product = product;
    snprintf(f->serial, sizeof f->serial, "%s", serial);
    h = (HANDLE)(intptr_t)f->id;
    pthread_mutex_unlock(&lock);
    errno = 0;
    return h;
}

EXPORT HANDLE CreateFileA(const char *name, DWORD access, DWORD share, void *sa,
                          DWORD disp, DWORD flags, HANDLE tmpl)
{
    (void)access, (void)share, (void)sa, (void)disp, (void)flags, (void)tmpl;
    return create_file(name);
}

EXPORT HANDLE CreateFileW(const WCHAR *name, DWORD access, DWORD share, void *sa,
                          DWORD disp, DWORD flags, HANDLE tmpl)
{
    char buf[512];
    (void)access, (void)share, (void)sa, (void)disp, (void)flags, (void)tmpl;
    if (!name) {
        errno = ERROR_INVALID_PARAMETER;
        return INVALID_HANDLE_VALUE;
    }
    utf16_to_utf8(name, buf, sizeof buf);
    return create_file(buf);
}

EXPORT BOOL WriteFile(HANDLE h, const void *buf, DWORD cb, DWORD *written, void *overlapped)
{
    struct file_handle *f;
    int err = 0;
    (void)overlapped;
    if (written)
        *written = 0;
    pthread_mutex_lock(&lock);
    FIND_SLOT(files, h, f);
    if (!f)
        err = ERROR_INVALID_HANDLE;
    else if (cb > 0 && send_all(f->fd, buf, cb) < 0)
        err = ERROR_DEVICE_NOT_CONNECTED;
    else if (written)
        *written = cb;
    pthread_mutex_unlock(&lock);
    return err ? fail(err) : ok();
}

/* Waits at most FILE_READ_WAIT_MS; TRUE with 0 bytes when nothing came. */
EXPORT BOOL ReadFile(HANDLE h, void *buf, DWORD cb, DWORD *nread, void *overlapped)
{
    int waited;
    (void)overlapped;
    if (nread)
        *nread = 0;
    for (waited = 0;; waited += 5) {
        struct file_handle *f;
        ssize_t n;
        pthread_mutex_lock(&lock);
        FIND_SLOT(files, h, f);
        if (!f) {
            pthread_mutex_unlock(&lock);
            return fail(ERROR_INVALID_HANDLE);
        }
        n = cb ? recv(f->fd, buf, cb, MSG_DONTWAIT) : -1;
        if (cb && (n == 0 || (n < 0 && errno != EAGAIN && errno != EWOULDBLOCK &&
                              errno != EINTR))) {
            pthread_mutex_unlock(&lock);
            return fail(ERROR_DEVICE_NOT_CONNECTED);
        }
        pthread_mutex_unlock(&lock);
        if (n > 0) {
            if (nread)
                *nread = (DWORD)n;
            return ok();
        }
        if (waited >= FILE_READ_WAIT_MS || !cb)
            return ok();
        usleep(5000);
    }
}

EXPORT BOOL CloseHandle(HANDLE h)
{
    struct file_handle *f;
    pthread_mutex_lock(&lock);
    FIND_SLOT(files, h, f);
    if (f) {
        close(f->fd);
        f->fd = -1;
        f->id = 0;
    }
    pthread_mutex_unlock(&lock);
    return f ? ok() : fail(ERROR_INVALID_HANDLE);
}

/* ---------------------------------------------------------------- hid */

/* Copies the HID handle's details (lock taken here); 0 if not a HID handle. */
static int hid_lookup(HANDLE h, struct file_handle *copy, int *dead)
{
    struct file_handle *f;
    int found;
    pthread_mutex_lock(&lock);
    FIND_SLOT(files, h, f);
    found = f && f->kind == 'H';
    if (found) {
        *copy = *f;
        if (dead)
            *dead = tcp_dead(f->fd);
    }
    pthread_mutex_unlock(&lock);
    return found;
}

EXPORT BOOL HidD_GetAttributes(HANDLE h, HIDD_ATTRIBUTES *a)
{
    struct file_handle f;
    if (!a || !hid_lookup(h, &f, NULL))
        return fail(ERROR_INVALID_HANDLE);
    a->Size = sizeof *a;
    a->VendorID = QUAVELOR_VID;
    a->ProductID = (uint16_t)f.product;
    a->VersionNumber = 0x0100;
    return ok();
}

EXPORT BOOL HidD_GetSerialNumberString(HANDLE h, void *buf, uint32_t len)
{
    struct file_handle f;
    size_t n, i;
    if (!buf || !hid_lookup(h, &f, NULL))
        return fail(ERROR_INVALID_HANDLE);
    n = strlen(f.serial);
    if (len < 2 * (n + 1))
        return fail(ERROR_INSUFFICIENT_BUFFER);
    memset(buf, 0, len);
    for (i = 0; i < n; i++)
        ((uint8_t *)buf)[2 * i] = (uint8_t)f.serial[i];
    return ok();
}

/* Byte 0 report id 0, byte 1 = 24 (ready); fails once the printer stand-in
 * has closed the handle's connection. */
EXPORT BOOL HidD_GetInputReport(HANDLE h, void *buf, uint32_t len)
{
    struct file_handle f;
    int dead = 0;
    if (!buf || len < 2 || !hid_lookup(h, &f, &dead))
        return fail(ERROR_INVALID_HANDLE);
    if (dead)
        return fail(ERROR_DEVICE_NOT_CONNECTED);
    memset(buf, 0, len);
    ((uint8_t *)buf)[1] = 24;
    return ok();
}

/* ---------------------------------------------------------------- inpout32 */

EXPORT short Inp32(short port)
{
    (void)port;
    return (short)env_long("QUAVELOR_LPT_STATUS", 0xDF);
}

EXPORT void Out32(short port, short data)
{
    (void)port;
    (void)data;
}

/* ---------------------------------------------------------------- winmm */

/* No audio: TRUE when the named file exists (backslashes read as '/'). */
EXPORT BOOL PlaySoundW(const WCHAR *name, void *hmod, DWORD flags)
{
    char path[4096], *c;
    (void)hmod;
    (void)flags;
    if (!name)
        return ok();
    utf16_to_utf8(name, path, sizeof path);
    for (c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    return access(path, F_OK) == 0 ? ok() : fail(ERROR_FILE_NOT_FOUND);
}

EXPORT BOOL PlaySound(const WCHAR *name, void *hmod, DWORD flags)
{
    return PlaySoundW(name, hmod, flags);
}
