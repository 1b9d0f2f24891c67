SELECT int8send(MAX(('x' || lpad(encode("Temp"."ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM (SELECT a."RecordID" AS "Id", a."Identifier", a."AccountName",
       a."AcctType" AS "AccountTypeSQLValue", a."SubAcctType" AS "SubTypeSQLValue",
       a."IsHeader", (NOT a."IsHeader" AND NOT a."PostingDisabled") AS "IsPostable",
       a."IsSystem", a."IsImmutable", a."IsVisible",
       COALESCE(b."CurrentBalance", 0) AS "CurrentBalance",
       COALESCE(b."CurrentBalanceForeign", 0) AS "CurrentBalanceForeign",
       a."ConversionOpeningBalance" AS "OpeningBalance", a."ForeignCurrencyId",
       GREATEST(a."ChangeCtr", b."ChangeCtr") AS "ChangeCtr"
FROM "Account" a
LEFT JOIN "AccountBalance" b ON b."AccountId" = a."RecordID") AS "Temp"
