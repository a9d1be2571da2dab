/*
 * MAPI32.DLL stand-in (stub, not part of EksportImport): no mail client with Simple MAPI runs on
 * Linux, so this shared library exports MAPISendMail and, instead of showing a mail client's send
 * window, appends what it was handed (subject, body, each recipient's address, each attachment's
 * path and size) to $STUBS_OUT/mapi.txt. It always reports success.
 * Mono loads it as libMAPI32.DLL.so: gcc -shared -fPIC -o libMAPI32.DLL.so mapi32.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <stdint.h>
#include <sys/stat.h>

typedef unsigned int ULONG; /* 32 bits, as MapiMailMessage marshals it */

typedef struct {
    ULONG ulReserved;
    ULONG ulRecipClass;
    char *lpszName;
    char *lpszAddress;
    ULONG ulEIDSize;
    void *lpEntryID;
} MapiRecipDesc;

typedef struct {
    ULONG ulReserved;
    ULONG flFlags;
    ULONG nPosition;
    char *lpszPathName;
    char *lpszFileName;
    void *lpFileType;
} MapiFileDesc;

typedef struct {
    ULONG ulReserved;
    char *lpszSubject;
    char *lpszNoteText;
    char *lpszMessageType;
    char *lpszDateReceived;
    char *lpszConversationID;
    ULONG flFlags;
    MapiRecipDesc *lpOriginator;
    ULONG nRecipCount;
    MapiRecipDesc *lpRecips;
    ULONG nFileCount;
    MapiFileDesc *lpFiles;
} MapiMessage;

ULONG MAPISendMail(uintptr_t session, uintptr_t uiParam, MapiMessage *message, ULONG flags, ULONG reserved)
{
    const char *dir = getenv("STUBS_OUT");
    char path[4096];
    ULONG i;
    FILE *out;

    snprintf(path, sizeof path, "%s/mapi.txt", dir ? dir : ".");
    out = fopen(path, "a");
    if (out == NULL)
        return 2; /* MAPI_E_FAILURE */
    fprintf(out, "subject: %s\n", message->lpszSubject ? message->lpszSubject : "");
    fprintf(out, "body: %s\n", message->lpszNoteText ? message->lpszNoteText : "");
    for (i = 0; i < message->nRecipCount; i++)
        fprintf(out, "to: %s\n", message->lpRecips[i].lpszAddress ? message->lpRecips[i].lpszAddress : "");
    for (i = 0; i < message->nFileCount; i++) {
        struct stat st;
        const char *file = message->lpFiles[i].lpszPathName;
        long size = (file && stat(file, &st) == 0) ? (long)st.st_size : -1;
        fprintf(out, "attachment: %s (%ld bytes)\n", file ? file : "", size);
    }
    fclose(out);
    return 0; /* SUCCESS_SUCCESS */
}
