('x' || lpad(encode("ChangeCtr", 'hex'), 16, '0'))::bit(64)::bigint > {0}
