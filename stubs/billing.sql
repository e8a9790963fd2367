-- Stand-in for the company's billing server, which is not here: loaded into its own database
-- (elrolia_billing, reached by DB.Billing()). BooksRepository.IsAreadyExistInBillingServer reads it.
CREATE TABLE billing_books (
  Billing_Book_Id INT AUTO_INCREMENT PRIMARY KEY,
  Book_Type_Old VARCHAR(20) NOT NULL,
  Start_Range BIGINT NOT NULL,
  End_Range BIGINT NOT NULL,
  Origin_Id INT NOT NULL,
  KEY (Start_Range, End_Range)
);
