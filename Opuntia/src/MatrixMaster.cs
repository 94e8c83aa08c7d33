namespace Opuntia
{
    /// <summary>
    /// The colour effects of the preview boxes.
    /// </summary>
    public enum EMatrixType
    {
        Brightness,
        Contrast,
        Grayscale,
        RedBlueFilter,
        Sepia,
        InvertColors
    }

    /// <summary>
    /// Builds the 5x5 GDI+ colour matrices of the preview effects. Row i holds what input channel
    /// i (R, G, B, A) gives to each output channel, row 4 holds the offsets. The value v is the
    /// slider value divided by 100, so it runs from -1 to 1.
    /// </summary>
    public static class MatrixMaster
    {
        // Luminance weights of red, green and blue.
        const float fLumR = 0.299f;
        const float fLumG = 0.587f;
        const float fLumB = 0.114f;

        public static float[][] GetMatrix(EMatrixType eType, float v)
        {
            float[][] aMatrix = new float[][]
            {
                new float[] { 1, 0, 0, 0, 0 },
                new float[] { 0, 1, 0, 0, 0 },
                new float[] { 0, 0, 1, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            };

            // Mono's libgdiplus caps results above the top of the range but lets results below 0
            // wrap round to bright values, so no matrix here may give less than 0 for any colour.
            // The contrast effects therefore stretch from black when v > 0, and only lower the
            // contrast around middle grey when v < 0.
            float fContrastOffset = (v < 0) ? -v / 2 : 0;

            switch (eType)
            {
                case EMatrixType.Brightness:
                    // A positive v lightens by adding v / 2 (0.5 adds a quarter of the range), a
                    // negative v darkens by scaling down (-1 halves every colour).
                    if (v >= 0)
                    {
                        SetOffset(aMatrix, v / 2);
                    }
                    else
                    {
                        SetScale(aMatrix, 1 + v / 2, 1 + v / 2, 1 + v / 2);
                    }
                    break;

                case EMatrixType.Contrast:
                    // The colours are multiplied by 1 + v: 0 keeps the picture, -1 gives plain
                    // grey.
                    SetScale(aMatrix, 1 + v, 1 + v, 1 + v);
                    SetOffset(aMatrix, fContrastOffset);
                    break;

                case EMatrixType.Grayscale:
                    // Every output channel gets the luminance, so 0 is already grey; v sets the
                    // contrast of the grey picture as for Contrast.
                    SetRows(aMatrix, new float[] { fLumR, fLumR, fLumR }, new float[] { fLumG, fLumG, fLumG }, new float[] { fLumB, fLumB, fLumB }, 1 + v);
                    SetOffset(aMatrix, fContrastOffset);
                    break;

                case EMatrixType.RedBlueFilter:
                    // 0 keeps the picture; a positive v strengthens red and weakens blue, a
                    // negative v the other way round. Green stays.
                    SetScale(aMatrix, 1 + v, 1, 1 - v);
                    break;

                case EMatrixType.Sepia:
                    // 0 gives the usual sepia tone. v sets the strength of the brown tint over
                    // the grey picture: -1 is plain grey, 1 doubles the tint.
                    float fTint = 1 + v;
                    SetRows(aMatrix,
                        new float[] { fLumR + fTint * (0.393f - fLumR), fLumR + fTint * (0.349f - fLumR), fLumR + fTint * (0.272f - fLumR) },
                        new float[] { fLumG + fTint * (0.769f - fLumG), fLumG + fTint * (0.686f - fLumG), fLumG + fTint * (0.534f - fLumG) },
                        new float[] { fLumB + fTint * (0.189f - fLumB), fLumB + fTint * (0.168f - fLumB), fLumB + fTint * (0.131f - fLumB) },
                        1);
                    break;

                case EMatrixType.InvertColors:
                    // Each colour c becomes (1 - a) * c + a * (1 - c) with a = (1 + v) / 2: 1 is
                    // the full negative, -1 keeps the picture and 0 gives plain grey.
                    float fAmount = (1 + v) / 2;
                    SetScale(aMatrix, 1 - 2 * fAmount, 1 - 2 * fAmount, 1 - 2 * fAmount);
                    SetOffset(aMatrix, fAmount);
                    break;
            }
            return aMatrix;
        }

        /// <summary>
        /// Sets the factors of red on red, green on green and blue on blue.
        /// </summary>
        static void SetScale(float[][] aMatrix, float fRed, float fGreen, float fBlue)
        {
            aMatrix[0][0] = fRed;
            aMatrix[1][1] = fGreen;
            aMatrix[2][2] = fBlue;
        }

        /// <summary>
        /// Sets the offset of red, green and blue.
        /// </summary>
        static void SetOffset(float[][] aMatrix, float fOffset)
        {
            aMatrix[4][0] = fOffset;
            aMatrix[4][1] = fOffset;
            aMatrix[4][2] = fOffset;
        }

        /// <summary>
        /// Sets the rows of the red, green and blue inputs, each multiplied by fFactor.
        /// </summary>
        static void SetRows(float[][] aMatrix, float[] afRed, float[] afGreen, float[] afBlue, float fFactor)
        {
            for (int i = 0; i < 3; i++)
            {
                aMatrix[0][i] = afRed[i] * fFactor;
                aMatrix[1][i] = afGreen[i] * fFactor;
                aMatrix[2][i] = afBlue[i] * fFactor;
            }
        }
    }
}
