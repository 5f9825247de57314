namespace eLibrary.Harvester
{
    public class IsbnTools
    {
        /// <summary>
        /// True for an ISBN-10 (last character a digit or X) or an ISBN-13 whose check digit is
        /// right; hyphens and spaces are ignored.
        /// </summary>
        public bool IsIsbnValid(string ISBN)
        {
            string isbn = ISBN.Replace("-", "").Replace(" ", "").ToUpperInvariant();
            int sum = 0;
            if (isbn.Length == 10)
            {
                for (int i = 0; i < 10; i++)
                {
                    int digit;
                    if (char.IsDigit(isbn[i]))
                        digit = isbn[i] - '0';
                    else if (isbn[i] == 'X' && i == 9)
                        digit = 10;
                    else
                        return false;
                    sum += digit * (10 - i);
                }
                return sum % 11 == 0;
            }
            if (isbn.Length == 13)
            {
                for (int i = 0; i < 13; i++)
                {
                    if (!char.IsDigit(isbn[i]))
                        return false;
                    sum += (isbn[i] - '0') * (i % 2 == 0 ? 1 : 3);
                }
                return sum % 10 == 0;
            }
            return false;
        }
    }
}
