/*
 * Stand-in for Genji.dll, the native library of the USB security key, which cannot be had off
 * Windows. It is built by Directory.Build.targets into each output folder and does the key's work
 * for real: OpenSSL makes the random bytes and does the RSA.
 *
 * The key is the folder named by SECURITY_KEY_DIR: plugged in while that folder exists (key number
 * 1), unplugged when it is missing or the variable is unset. The folder keeps what the key keeps:
 *   serial    the serial number, 16 hex characters, made at first use
 *   led       the LED state as text: on, off or blink
 *   data2     data area #2, DATA2_SIZE bytes
 *   lock      the write lock's password while area #2 is locked
 *   rsaN.pem  RSA key pair number N (1024 bits)
 * The timer counts TIMER_HZ a second from the monotonic clock, in this process.
 *
 * Every call returns a negative code on failure:
 */
#define ERR_NO_KEY   -1  /* no key plugged in, or a key number other than 1 */
#define ERR_PARAM    -2  /* an argument out of its range */
#define ERR_RANGE    -3  /* offset or length outside data area #2 */
#define ERR_LOCKED   -4  /* write to data area #2 while it is locked */
#define ERR_PASSWORD -5  /* lock or unlock with another password than the lock's */
#define ERR_NO_PAIR  -6  /* no RSA key pair under that number */
#define ERR_BUFFER   -7  /* the output buffer is too small */
#define ERR_CRYPTO   -8  /* RSA or random bytes failed */
#define ERR_VERIFY   -9  /* the signature does not fit the data */
#define ERR_IO      -10  /* the key folder cannot be read or written */
#define ERR_SOCKET  -11  /* the notice socket or thread cannot be made */

#include <arpa/inet.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>
#include <openssl/evp.h>
#include <openssl/pem.h>
#include <openssl/rand.h>
#include <openssl/rsa.h>

#define DATA2_SIZE 4096
#define TIMER_HZ 375000.0 /* 24 MHz / 64 */

static int plugged(void)
{
    const char *dir = getenv("SECURITY_KEY_DIR");
    struct stat st;
    return dir != NULL && stat(dir, &st) == 0 && S_ISDIR(st.st_mode);
}

/* The path of a file in the key folder, or NULL when key dng is not plugged in. */
static const char *key_file(short dng, const char *name)
{
    static __thread char path[4096];
    if (dng != 1 || !plugged())
        return NULL;
    snprintf(path, sizeof path, "%s/%s", getenv("SECURITY_KEY_DIR"), name);
    return path;
}

/* Reads up to size bytes of a key file; returns the count read, or -1 when it is missing. */
static int read_file(const char *path, void *buf, int size)
{
    FILE *f = path == NULL ? NULL : fopen(path, "rb");
    if (f == NULL)
        return -1;
    int n = (int)fread(buf, 1, size, f);
    fclose(f);
    return n;
}

static int write_file(const char *path, const void *buf, int size)
{
    FILE *f = fopen(path, "wb");
    if (f == NULL)
        return ERR_IO;
    int ok = fwrite(buf, 1, size, f) == (size_t)size;
    return fclose(f) == 0 && ok ? 1 : ERR_IO;
}

short Init_MatrixAPI(void) { return 1; }

short Release_MatrixAPI(void) { return 1; }

int Dongle_Count(void) { return plugged() ? 1 : 0; }

int Dongle_ReadGUSN(int user, char *serial, int size, short dng)
{
    const char *path = key_file(dng, "serial");
    unsigned char raw[8];
    char made[17];
    if (path == NULL)
        return ERR_NO_KEY;
    if (size < 16)
        return ERR_BUFFER;
    int n = read_file(path, serial, 16);
    if (n == 16)
        return 16;
    if (RAND_bytes(raw, sizeof raw) != 1)
        return ERR_CRYPTO;
    for (int i = 0; i < 8; i++)
        sprintf(made + 2 * i, "%02X", raw[i]);
    memcpy(serial, made, 16);
    return write_file(path, made, 16) < 0 ? ERR_IO : 16;
}

int Dongle_SetLED(short mode, short dng)
{
    const char *path = key_file(dng, "led");
    const char *state = mode == -1 ? "on" : mode == 0 ? "off" : mode == 3 ? "blink" : NULL;
    if (path == NULL)
        return ERR_NO_KEY;
    if (state == NULL)
        return ERR_PARAM;
    return write_file(path, state, strlen(state));
}

/* Opens data area #2, made zero-filled at first use. */
static FILE *open_data2(short dng, int *err)
{
    static const char zeros[DATA2_SIZE];
    const char *path = key_file(dng, "data2");
    FILE *f;
    *err = ERR_NO_KEY;
    if (path == NULL)
        return NULL;
    *err = ERR_IO;
    if ((f = fopen(path, "r+b")) == NULL && write_file(path, zeros, DATA2_SIZE) == 1)
        f = fopen(path, "r+b");
    return f;
}

int Dongle_MemSize2(short dng)
{
    int err;
    FILE *f = open_data2(dng, &err);
    if (f == NULL)
        return err;
    fclose(f);
    return DATA2_SIZE;
}

/* The lock's password, or -1 while area #2 is unlocked. */
static long long lock_password(short dng)
{
    char text[16] = "";
    return read_file(key_file(dng, "lock"), text, sizeof text - 1) < 0 ? -1 : atoll(text);
}

int Dongle_LockData2(int user, short mode, unsigned int password, short dng)
{
    const char *path = key_file(dng, "lock");
    char text[16];
    if (path == NULL)
        return ERR_NO_KEY;
    long long locked = lock_password(dng);
    if (locked >= 0 && locked != password)
        return ERR_PASSWORD;
    if (mode == 1)
        return write_file(path, text, sprintf(text, "%u", password));
    if (mode == 0)
        return locked < 0 || remove(path) == 0 ? 1 : ERR_IO;
    return ERR_PARAM;
}

static int data2(short dng, unsigned char *data, int offset, int length, int write)
{
    int err;
    if (key_file(dng, "") == NULL)
        return ERR_NO_KEY;
    if (offset < 0 || length < 0 || offset > DATA2_SIZE - length)
        return ERR_RANGE;
    if (write && lock_password(dng) >= 0)
        return ERR_LOCKED;
    FILE *f = open_data2(dng, &err);
    if (f == NULL)
        return err;
    int ok = fseek(f, offset, SEEK_SET) == 0
        && (write ? fwrite(data, 1, length, f) : fread(data, 1, length, f)) == (size_t)length;
    return fclose(f) == 0 && ok ? 1 : ERR_IO;
}

int Dongle_WriteData2(int user, unsigned char *data, int offset, int length, short dng)
{
    return data2(dng, data, offset, length, 1);
}

int Dongle_ReadData2(int user, unsigned char *data, int offset, int length, short dng)
{
    return data2(dng, data, offset, length, 0);
}

int Dongle_GetRand(int user, short length, unsigned char *buffer, short dng)
{
    if (key_file(dng, "") == NULL)
        return ERR_NO_KEY;
    if (length < 0)
        return ERR_PARAM;
    return RAND_bytes(buffer, length) == 1 ? 1 : ERR_CRYPTO;
}

static const char *pair_file(short dng, short nr)
{
    char name[32];
    snprintf(name, sizeof name, "rsa%d.pem", nr);
    return key_file(dng, name);
}

int Dongle_CreateRSAKeyPair(int user, short nr, short dng)
{
    const char *path = pair_file(dng, nr);
    if (path == NULL)
        return ERR_NO_KEY;
    EVP_PKEY *pair = EVP_RSA_gen(1024);
    if (pair == NULL)
        return ERR_CRYPTO;
    FILE *f = fopen(path, "w");
    int ok = f != NULL && PEM_write_PrivateKey(f, pair, NULL, NULL, 0, NULL, NULL) == 1;
    if (f != NULL && fclose(f) != 0)
        ok = 0;
    EVP_PKEY_free(pair);
    return ok ? 1 : ERR_IO;
}

enum rsa_op { ENCRYPT, DECRYPT, SIGN, VERIFY };

/* Runs one RSA operation with pair nr. ENCRYPT, DECRYPT and SIGN write to out, whose capacity
 * comes in through *outlen and whose length goes back there; VERIFY checks out against in. */
static int rsa(enum rsa_op op, short dng, short nr, const unsigned char *in, short inlen,
               unsigned char *out, short *outlen)
{
    const char *path = pair_file(dng, nr);
    if (path == NULL)
        return ERR_NO_KEY;
    if (inlen < 0 || *outlen < 0)
        return ERR_PARAM;
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return ERR_NO_PAIR;
    EVP_PKEY *pair = PEM_read_PrivateKey(f, NULL, NULL, NULL);
    fclose(f);
    if (pair == NULL)
        return ERR_NO_PAIR;
    unsigned char result[512];
    size_t n = sizeof result;
    int ok;
    if (op == SIGN || op == VERIFY) {
        EVP_MD_CTX *md = EVP_MD_CTX_new();
        if (op == SIGN)
            ok = EVP_DigestSignInit(md, NULL, EVP_sha256(), NULL, pair) == 1
                && EVP_DigestSign(md, result, &n, in, inlen) == 1;
        else
            ok = EVP_DigestVerifyInit(md, NULL, EVP_sha256(), NULL, pair) == 1
                && EVP_DigestVerify(md, out, *outlen, in, inlen) == 1;
        EVP_MD_CTX_free(md);
    } else {
        EVP_PKEY_CTX *ctx = EVP_PKEY_CTX_new(pair, NULL);
        ok = (op == ENCRYPT ? EVP_PKEY_encrypt_init(ctx) : EVP_PKEY_decrypt_init(ctx)) == 1
            && EVP_PKEY_CTX_set_rsa_padding(ctx, RSA_PKCS1_PADDING) == 1
            && (op == ENCRYPT ? EVP_PKEY_encrypt(ctx, result, &n, in, inlen)
                              : EVP_PKEY_decrypt(ctx, result, &n, in, inlen)) == 1;
        EVP_PKEY_CTX_free(ctx);
    }
    EVP_PKEY_free(pair);
    if (op == VERIFY)
        return ok ? 1 : ERR_VERIFY;
    if (!ok)
        return ERR_CRYPTO;
    if (n > (size_t)*outlen)
        return ERR_BUFFER;
    memcpy(out, result, n);
    *outlen = (short)n;
    return 1;
}

int Dongle_EncryptDataRSA(int user, short nr, const unsigned char *data, short length,
                          unsigned char *out, short *outlen, short dng)
{
    return rsa(ENCRYPT, dng, nr, data, length, out, outlen);
}

int Dongle_DecryptDataRSA(int user, short nr, const unsigned char *data, short length,
                          unsigned char *out, short *outlen, short dng)
{
    return rsa(DECRYPT, dng, nr, data, length, out, outlen);
}

int Dongle_SignDataRSA(int user, short nr, const unsigned char *data, short length,
                       unsigned char *out, short *outlen, short dng)
{
    return rsa(SIGN, dng, nr, data, length, out, outlen);
}

int Dongle_VerifyDataRSA(int user, short nr, const unsigned char *data, short length,
                         unsigned char *sig, short siglen, short dng)
{
    return rsa(VERIFY, dng, nr, data, length, sig, &siglen);
}

static unsigned int timer_count; /* the count when the timer was last set, started or stopped */
static double timer_started = -1; /* seconds on the monotonic clock, -1 while stopped */

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

static unsigned int timer_now(void)
{
    return timer_started < 0 ? timer_count
        : timer_count + (unsigned int)((now() - timer_started) * TIMER_HZ);
}

short Dongle_SetTimer(int user, unsigned int count, short dng)
{
    if (key_file(dng, "") == NULL)
        return ERR_NO_KEY;
    timer_count = count;
    if (timer_started >= 0)
        timer_started = now();
    return 1;
}

short Dongle_StartTimer(int user, short dng)
{
    if (key_file(dng, "") == NULL)
        return ERR_NO_KEY;
    if (timer_started < 0)
        timer_started = now();
    return 1;
}

short Dongle_GetTimer(int user, unsigned int *count, short dng)
{
    if (key_file(dng, "") == NULL)
        return ERR_NO_KEY;
    *count = timer_now();
    return 1;
}

short Dongle_StopTimer(int user, short dng)
{
    if (key_file(dng, "") == NULL)
        return ERR_NO_KEY;
    timer_count = timer_now();
    timer_started = -1;
    return 1;
}

static volatile int notice_port;

/* Watches the key folder and sends "接続:1" at each plug, "抜き取り:0" at each unplug. */
static void *watch(void *sock)
{
    int was = plugged();
    for (;;) {
        usleep(100000);
        int is = plugged();
        if (is == was)
            continue;
        was = is;
        struct sockaddr_in to = { .sin_family = AF_INET, .sin_port = htons(notice_port) };
        char text[32];
        to.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
        int n = sprintf(text, "%s:%d", is ? "接続" : "抜き取り", Dongle_Count());
        sendto((int)(long)sock, text, n, 0, (struct sockaddr *)&to, sizeof to);
    }
    return NULL;
}

int Dongle_RegisterCallbackPort(int port)
{
    static pthread_t watcher;
    static int sock = -1;
    if (port <= 0 || port > 65535)
        return ERR_PARAM;
    notice_port = port;
    if (sock >= 0)
        return 1;
    if ((sock = socket(AF_INET, SOCK_DGRAM, 0)) < 0)
        return ERR_SOCKET;
    if (pthread_create(&watcher, NULL, watch, (void *)(long)sock) != 0) {
        close(sock);
        sock = -1;
        return ERR_SOCKET;
    }
    pthread_detach(watcher);
    return 1;
}
