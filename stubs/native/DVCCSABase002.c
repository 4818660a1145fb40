/*
 * Stand-in for the smart-card library DVCCSABase002.DLL (a device; not part of the product).
 * Built into run/libDVCCSABase002.so and reached through the <dllmap> in
 * TORDEREL.IXVORO.Http.dll.config. The "card" is a certificate file:
 *
 *   Setting: environment variable IXVORO_SMARTCARD_CERT = path of the card's authentication
 *   certificate as DER (X.509). Unset, or the file unreadable, means no card in the reader.
 *   A test certificate ships as stubs/native/smartcard-test.der.
 *
 * Exports (all return 0 on success, otherwise an error code below):
 *   DVCCSAbase_ReadCertificates  as imported by Certifications_ (001): copies the certificate into
 *                                certificateOut and sets *certificateOutLength to its size.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

#define SC_OK 0
#define SC_NO_CARD 1
#define SC_BUFFER_TOO_SMALL 2

#define MAX_CERT 4096

/* Reads the card's certificate into buf; returns its length, or -1 when there is no card. */
static long read_card(uint8_t *buf, size_t size)
{
    const char *path = getenv("IXVORO_SMARTCARD_CERT");
    FILE *f;
    size_t n;
    if (path == NULL || *path == '\0' || (f = fopen(path, "rb")) == NULL)
        return -1;
    n = fread(buf, 1, size, f);
    if (fgetc(f) != EOF)
        n = size + 1; /* larger than the buffer */
    fclose(f);
    return n == 0 ? -1 : (long)n;
}

int DVCCSAbase_ReadCertificates(uint8_t certificateHierarchy, uint8_t certificateType,
                                uint8_t certificateStructVersion, int32_t certificateConvert,
                                const uint8_t *certificateIn, uint32_t certificateInLength,
                                uint8_t *certificateOut, uint32_t *certificateOutLength)
{
    uint8_t buf[MAX_CERT];
    long n = read_card(buf, sizeof buf);
    long i;
    if (n < 0)
        return SC_NO_CARD;
    if (certificateOut == NULL || certificateOutLength == NULL || (size_t)n > *certificateOutLength)
        return SC_BUFFER_TOO_SMALL;
    for (i = 0; i < n; i++)
        certificateOut[i] = buf[i];
    *certificateOutLength = (uint32_t)n;
    return SC_OK;
}
