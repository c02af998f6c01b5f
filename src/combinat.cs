//-------------------------------------------------
//calculates factorial and combinatoric in full pascalfield
class Combinat
{
    /// <summary>
    /// Binomial coefficient N over M; returns 0 when M exceeds N.
    /// </summary>
    public static int NChooseM(int N, int M)
    {
        int _N = N;
        int kFaktor = 1;
        int result = 1;

        if (N < M)
            return 0;

        // Uses C(N,M) = C(N,N-M) so the loop, which runs N-M steps, runs fewer, e.g. C(10,2) is
        // computed as C(10,8).
        if (M < N - M)
            M = N - M; //(Taking advantage of symmetry)

        while (_N > M) //counting up
        {
            result *= _N--; //calculating n! / m!
            // Each step divides exactly, since after k steps result is C(N,k); the multiply may
            // still overflow int for large N.
            result /= kFaktor++; //dividing by k! incrementally
        }
        return result;
    }

    /// <summary>
    /// Ranks a permutation of n values by repeatedly moving the largest remaining value to the end;
    /// the position it came from is a mixed-radix digit.
    /// </summary>
    public static int PermutationToOrdinal(ref int[] vector, int n)
    {
        int Ordinal = 0;
        // The scratch array holds at most 12 entries, so n must not exceed 12; 12! still fits in
        // an int.
        int[] A = new int[12];
        int i, j = 0;
        for (i = 0; i < n; i++)
            A[i] = vector[i];

        int xtemp = 0;
        for (i = n - 1; i > 0; i--)
        {
            // Starting at -1 means values must be non-negative to be found.
            xtemp = -1;
            for (int x = 0; x <= i; x++)
            {
                if (A[x] > xtemp)
                {
                    xtemp = A[x];
                    j = x;
                }
            }
            // Adds position j as a digit in base (i+1); e.g. [1,0,2] gives ordinal 1.
            Ordinal = Ordinal * (i + 1) + j;
            xtemp = A[i];
            A[i] = A[j];
            A[j] = xtemp;
        }

        return Ordinal;
    }

    /// <summary>
    /// Same ranking, applied to the n entries of vector starting at index m.
    /// </summary>
    public static int PermutationToOrdinal(ref int[] vector, int m, int n)
    {
        int Ordinal = 0;
        int[] A = new int[12];
        int i, j = 0;
        int a = m;
        int b = 0;
        while (a < m + n)
        {
            A[b] = vector[a];
            a++;
            b++;
        }

        int xtemp = 0;
        for (i = n - 1; i > 0; i--)
        {
            xtemp = -1;
            for (int x = 0; x <= i; x++)
            {
                if (A[x] > xtemp)
                {
                    xtemp = A[x];
                    j = x;
                }
            }
            Ordinal = Ordinal * (i + 1) + j;
            xtemp = A[i];
            A[i] = A[j];
            A[j] = xtemp;
        }

        return Ordinal;
    }

    /// <summary>
    /// Inverse of the ranking: fills 0..n-1 plus offset, then replays the swaps from the least
    /// significant digit upward.
    /// </summary>
    public static void OrdinalToPermutation(int Ordinal, ref int[] vector, int n, int offset)
    {
        for (int i = 0; i < n; i++)
            vector[i] = i + offset;

        int k;
        for (int i = 1; i < n; i++)
        {
            k = Ordinal % (i + 1);
            Ordinal = Ordinal / (i + 1);
            int xtemp = vector[i];
            vector[i] = vector[k];
            vector[k] = xtemp;
        }

    }

    /// <summary>
    /// Same rebuild, written into vector from index m through m+n-1.
    /// </summary>
    public static void OrdinalToPermutation(int Ordinal, ref int[] vector, int m, int n, int offset)
    {
        for (int i = 0; i < n; i++)
            vector[i+m] = i + offset;

        int k;
        for (int i = 1; i < n; i++)
        {
            k = Ordinal % (i + 1);
            Ordinal = Ordinal / (i + 1);
            int xtemp = vector[i+m];
            vector[i + m] = vector[k+m];
            vector[k + m] = xtemp;
        }

    }
}
