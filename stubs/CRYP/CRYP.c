/*
 * CRYP.c - a stand-in for the driver's crypt DLL, which is not available.
 *
 * Written for this project from its callers (Common/Managers/CryptionDllManager.cs
 * and Common/Managers/CopyProtectManager.cs), not from the original library.
 * Built as PrinCRYP.dll and placed beside PrinterExtension.exe, which loads it
 * with LoadLibrary and binds the two exports below by name.
 *
 * What it does: AES-256-CBC with PKCS#7 padding through Windows' own CNG
 * (bcrypt.dll). The key is SHA-256 of the user key string. The cipher text is
 *     [16-byte random IV][AES-CBC cipher text of data + PKCS#7 padding]
 * so Decode_AES(Encode_AES(x)) gives back exactly x.
 *
 * Calling convention and marshalling, as the C# delegates declare them (no
 * UnmanagedFunctionPointer / CharSet attributes, so the defaults apply):
 *   - stdcall (Winapi) on x86, where -Wl,--kill-at keeps the export names
 *     undecorated (Encode_AES, not Encode_AES@16); x64 has one convention,
 *   - pszUserKey arrives as a NUL-terminated ANSI char*,
 *   - byte[] arrives as a pointer to the array's first byte, with no length,
 *   - ref uint arrives as a DWORD*.
 *
 * Protocol (both functions): first call with pszOut == NULL sets *pdwNeeded to
 * the size needed and returns 0; second call with a buffer of that size (its
 * size in *pdwNeeded) writes the result, sets *pdwNeeded to the size written
 * and returns 1. Any failure returns -1 (never 0 or positive), which the
 * caller treats as failure on either call.
 *
 * Input length of Encode_AES: it receives none, so pszIn is read as what its
 * name says, a zero-terminated string: UTF-16LE code units up to (not
 * including) the first 16-bit zero unit. The caller must therefore pass the
 * text's bytes followed by two zero bytes, e.g.
 *     Encoding.Unicode.GetBytes(plainText + "\0")
 * The terminator is not encrypted, so decoding gives the text's bytes only.
 */

#include <windows.h>
#include <bcrypt.h>

#ifndef NT_SUCCESS
#define NT_SUCCESS(status) (((NTSTATUS)(status)) >= 0)
#endif

#define CRYP_BLOCK 16u /* AES block size and IV size */
#define CRYP_KEY 32u   /* AES-256 key = SHA-256 digest size */
#define CRYP_FAIL (-1)
#define CRYP_MAX_IN 0x10000000u /* 256 MiB; keeps size arithmetic in range */

#define CRYP_API __declspec(dllexport) int __stdcall

/* Length in bytes of the UTF-16LE text at p, up to its 16-bit zero unit. */
static DWORD utf16_bytes(const unsigned char *p)
{
    DWORD n = 0;
    while (n < CRYP_MAX_IN && (p[n] != 0 || p[n + 1] != 0))
        n += 2;
    return n;
}

/* SHA-256 of the key string -> AES key handle. Caller destroys *key, closes *aes. */
static BOOL open_key(const char *userKey, BCRYPT_ALG_HANDLE *aes, BCRYPT_KEY_HANDLE *key)
{
    BCRYPT_ALG_HANDLE sha = NULL;
    BCRYPT_HASH_HANDLE hash = NULL;
    UCHAR digest[CRYP_KEY];
    BOOL ok = FALSE;

    *aes = NULL;
    *key = NULL;
    if (NT_SUCCESS(BCryptOpenAlgorithmProvider(&sha, BCRYPT_SHA256_ALGORITHM, NULL, 0)) &&
        NT_SUCCESS(BCryptCreateHash(sha, &hash, NULL, 0, NULL, 0, 0)) &&
        NT_SUCCESS(BCryptHashData(hash, (PUCHAR)userKey, (ULONG)lstrlenA(userKey), 0)) &&
        NT_SUCCESS(BCryptFinishHash(hash, digest, sizeof digest, 0)) &&
        NT_SUCCESS(BCryptOpenAlgorithmProvider(aes, BCRYPT_AES_ALGORITHM, NULL, 0)) &&
        NT_SUCCESS(BCryptSetProperty(*aes, BCRYPT_CHAINING_MODE, (PUCHAR)BCRYPT_CHAIN_MODE_CBC,
                                     sizeof BCRYPT_CHAIN_MODE_CBC, 0)) &&
        NT_SUCCESS(BCryptGenerateSymmetricKey(*aes, key, NULL, 0, digest, sizeof digest, 0)))
        ok = TRUE;

    SecureZeroMemory(digest, sizeof digest);
    if (hash) BCryptDestroyHash(hash);
    if (sha) BCryptCloseAlgorithmProvider(sha, 0);
    if (!ok) {
        if (*key) BCryptDestroyKey(*key);
        if (*aes) BCryptCloseAlgorithmProvider(*aes, 0);
        *key = NULL;
        *aes = NULL;
    }
    return ok;
}

static void close_key(BCRYPT_ALG_HANDLE aes, BCRYPT_KEY_HANDLE key)
{
    if (key) BCryptDestroyKey(key);
    if (aes) BCryptCloseAlgorithmProvider(aes, 0);
}

CRYP_API Encode_AES(const char *pszUserKey, const unsigned char *pszIn,
                    unsigned char *pszOut, DWORD *pdwNeeded)
{
    BCRYPT_ALG_HANDLE aes;
    BCRYPT_KEY_HANDLE key;
    UCHAR iv[CRYP_BLOCK];
    ULONG written = 0;
    DWORD inLen, need;
    int rc = CRYP_FAIL;

    if (!pszUserKey || !pszIn || !pdwNeeded)
        return CRYP_FAIL;
    inLen = utf16_bytes(pszIn);
    if (inLen >= CRYP_MAX_IN)
        return CRYP_FAIL;
    need = CRYP_BLOCK + (inLen / CRYP_BLOCK + 1) * CRYP_BLOCK; /* IV, padded data */

    if (!pszOut) { /* sizing call */
        *pdwNeeded = need;
        return 0;
    }
    if (*pdwNeeded < need) {
        *pdwNeeded = need;
        return CRYP_FAIL;
    }

    if (!NT_SUCCESS(BCryptGenRandom(NULL, pszOut, CRYP_BLOCK, BCRYPT_USE_SYSTEM_PREFERRED_RNG)))
        return CRYP_FAIL;
    CopyMemory(iv, pszOut, CRYP_BLOCK); /* BCryptEncrypt overwrites the IV it is given */
    if (!open_key(pszUserKey, &aes, &key))
        return CRYP_FAIL;
    if (NT_SUCCESS(BCryptEncrypt(key, (PUCHAR)pszIn, inLen, NULL, iv, CRYP_BLOCK,
                                 pszOut + CRYP_BLOCK, need - CRYP_BLOCK, &written,
                                 BCRYPT_BLOCK_PADDING))) {
        *pdwNeeded = CRYP_BLOCK + written;
        rc = 1;
    }
    close_key(aes, key);
    return rc;
}

CRYP_API Decode_AES(const char *pszUserKey, const unsigned char *pszIn, DWORD dwInBuffer,
                    unsigned char *pszOut, DWORD *pdwNeeded)
{
    BCRYPT_ALG_HANDLE aes;
    BCRYPT_KEY_HANDLE key;
    UCHAR iv[CRYP_BLOCK];
    ULONG plainLen = 0;
    DWORD bodyLen;
    PUCHAR plain;
    int rc = CRYP_FAIL;

    if (!pszUserKey || !pszIn || !pdwNeeded)
        return CRYP_FAIL;
    if (dwInBuffer < 2 * CRYP_BLOCK || dwInBuffer % CRYP_BLOCK != 0 || dwInBuffer > CRYP_MAX_IN)
        return CRYP_FAIL;
    bodyLen = dwInBuffer - CRYP_BLOCK;

    /* The exact plain size is known only after removing the padding, so both
       calls decrypt into a scratch buffer first. */
    plain = (PUCHAR)HeapAlloc(GetProcessHeap(), 0, bodyLen);
    if (!plain)
        return CRYP_FAIL;
    CopyMemory(iv, pszIn, CRYP_BLOCK);
    if (open_key(pszUserKey, &aes, &key)) {
        if (NT_SUCCESS(BCryptDecrypt(key, (PUCHAR)pszIn + CRYP_BLOCK, bodyLen, NULL, iv,
                                     CRYP_BLOCK, plain, bodyLen, &plainLen,
                                     BCRYPT_BLOCK_PADDING))) {
            if (!pszOut) { /* sizing call */
                *pdwNeeded = plainLen;
                rc = 0;
            } else if (*pdwNeeded < plainLen) {
                *pdwNeeded = plainLen;
            } else {
                CopyMemory(pszOut, plain, plainLen);
                *pdwNeeded = plainLen;
                rc = 1;
            }
        }
        close_key(aes, key);
    }
    SecureZeroMemory(plain, bodyLen);
    HeapFree(GetProcessHeap(), 0, plain);
    return rc;
}
