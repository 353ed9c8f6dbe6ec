# Stand-in for Alexander Pak's English morphology script (not shipped here).
# Reads one word a line and answers each on one flushed line, e.g. ['cat'],
# with the lemma from Debian's hunspell and the hunspell-en-us dictionary;
# an unknown word is answered as it is.
import subprocess
import sys

hunspell = subprocess.Popen(["stdbuf", "-oL", "hunspell", "-d", "en_US", "-s"],
                            stdin=subprocess.PIPE, stdout=subprocess.PIPE, text=True, bufsize=1)
for line in sys.stdin:
    word = line.strip()
    lemma = word
    if word:
        hunspell.stdin.write(word + "\n")
        hunspell.stdin.flush()
        stems = [answer.split()[1] for answer in iter(hunspell.stdout.readline, "\n") if len(answer.split()) == 2]
        if stems:
            lemma = stems[0]
    print([lemma], flush=True)
