namespace GooglePlayGames.BasicApi
{
    /// <param name="data"> The data to be encrypted
    /// </param>
    /// <param name="encrypt">
    /// True to encrypt the data, False to decrypt it.
    /// </param>
    /// <returns>The encrypted (if encrypt parameter is true) or decrypted
    /// (if encrypt parameter is false) data.</returns>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
