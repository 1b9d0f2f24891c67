SELECT c."RecordID" AS "Id", GREATEST(c."ChangeCtr", p."ChangeCtr") AS "ChangeCtr",
       p."PaymentMethodId", p."Notes", p."CardName", p."BankNumber", p."AccountNumber", p."AccountName",
       p."ChequeNumber", p."AuthorisationCode", p."CardNumber"
FROM "Card" c
JOIN "PaymentDetails" p ON p."RecordID" = c."PaymentDetailsId"
WHERE c."CardType" = 15
