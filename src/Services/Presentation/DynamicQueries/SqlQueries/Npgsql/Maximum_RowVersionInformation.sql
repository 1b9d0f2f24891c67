SELECT int8send(MAX(('x' || lpad(encode("ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint)) AS "MaxChangeCtr", COUNT(*)::int AS "TableRowCount"
FROM {0}
