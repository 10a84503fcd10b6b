/* Stand-in for the native ANO1 library, which can't be had here. It writes 0 into *codeRetour.
 * For the operation "A" it writes into idAno a 17-digit anonymous number, a 64-bit FNV-1a hash
 * over NIR, DateNaiss and Sexe: the same three values give the same number. Any other operation
 * (the initialization and release) does nothing more. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

void ANOPMSI_1(const char *typeOperation, int *codeRetour, const char *NIR, const char *DateNaiss,
               const char *Sexe, char *idAno)
{
    const char *fields[3] = { NIR, DateNaiss, Sexe };
    uint64_t hash = 14695981039346656037ULL;
    *codeRetour = 0;
    if (strcmp(typeOperation, "A") != 0) { return; }
    for (int i = 0; i < 3; i++)
    {
        /* The terminating zero of each field is hashed too, so it separates the fields. */
        const char *p = fields[i];
        do { hash = (hash ^ (unsigned char)*p) * 1099511628211ULL; } while (*p++);
    }
    snprintf(idAno, 18, "%017llu", (unsigned long long)(hash % 100000000000000000ULL));
}
